/*
 * Writes a 32-byte record at recordStart that carries only source-side routing data. Counts go at
 * 0, 4 and 8, and the uptime slots at 12 and 16. Then come the source address at 20, the source
 * mask at 24, type of service at 25, the source system number at 26, the source interface at 28,
 * and a 2-byte pad at 30.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NetFlowGenerator.Version8
{
    public class TosSrcPrefix : AggregationScheme
    {
        public TosSrcPrefix() : base()
        {
        }

        public override void CreateRecord( Version8Generator generator, 
            byte[] bytes, uint uptime, int recordStart )
        {
            FlowGenerator.GetBytes( generator.GenerateValue( generator.FlowCount ) ).CopyTo( bytes, recordStart );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.PacketCount ) ).CopyTo( bytes, recordStart + 4 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.ByteCount ) ).CopyTo( bytes, recordStart + 8 );
            SetUptimeFields( generator, bytes, uptime, recordStart + 12, recordStart + 16 );
            generator.GenerateValue( generator.SourceIp ).CopyTo( bytes, recordStart + 20 );
            // The mask and type-of-service bytes pack into 24 and 25 so that the 2-byte system
            // number starts on an even offset.
            bytes[recordStart + 24] = generator.GenerateValue( generator.SourceMask );
            bytes[recordStart + 25] = generator.GenerateValue( generator.IpTos );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.SourceSystemNumber ) ).CopyTo( bytes, recordStart + 26 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.SourceSnmpInterface ) ).CopyTo( bytes, recordStart + 28 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.Padding2 ) ).CopyTo( bytes, recordStart + 30 );
        }

        public override AggregationMethod AggregationMethod
        {
            get { return AggregationMethod.TosSrcPrefix; }
        }

        public override ushort Size
        {
            // 32 is the pad offset, 30, plus 2 bytes; keep it in step with CreateRecord.
            get { return 32; }
        }
    }
}
