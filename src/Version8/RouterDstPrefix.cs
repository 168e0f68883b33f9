/*
 * Writes a 32-byte record at recordStart holding flow, packet and byte counts, the two uptime
 * slots, and only destination-side routing data: address, mask, system number and interface index.
 * Two padding slots fill it out, and no source fields are written at all.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NetFlowGenerator.Version8
{
    public class RouterDstPrefix : AggregationScheme
    {

        public RouterDstPrefix() : base()
        {
        }

        public override void CreateRecord(Version8Generator generator, byte[] bytes, uint uptime, int recordStart)
        {
            FlowGenerator.GetBytes( generator.GenerateValue( generator.FlowCount ) ).CopyTo( bytes, recordStart );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.PacketCount ) ).CopyTo( bytes, recordStart + 4 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.ByteCount ) ).CopyTo( bytes, recordStart + 8 );
            SetUptimeFields( generator, bytes, uptime, recordStart + 12, recordStart + 16 );
            // Destination address at 20, mask at 24, one padding byte at 25 and the system number
            // at 26.
            generator.GenerateValue( generator.DestinationIp ).CopyTo( bytes, recordStart + 20 );
            bytes[recordStart + 24] = generator.GenerateValue( generator.DestinationMask );
            // Padding is not forced to zero; the bytes at 25 and 30 hold whatever GenerateValue
            // returns for Padding1 and Padding2.
            bytes[recordStart + 25] = generator.GenerateValue( generator.Padding1 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.DestinationSystemNumber ) ).CopyTo( bytes, recordStart + 26 );
            // The interface index takes the 2-byte slot at 28, after the 2-byte system number at
            // 26.
            FlowGenerator.GetBytes( generator.GenerateValue( generator.DestinationSnmpInterface ) ).CopyTo( bytes, recordStart + 28 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.Padding2 ) ).CopyTo( bytes, recordStart + 30 );
        }

        public override AggregationMethod AggregationMethod
        {
            get { return AggregationMethod.RouterDstPrefix; }
        }

        public override ushort Size
        {
            // 32 is the final padding offset, 30, plus its 2 bytes; keep it in step with the
            // offsets above.
            get { return 32; }
        }
    }
}
