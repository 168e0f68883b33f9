/*
 * Writes a 40-byte record at recordStart. Up to offset 30 it matches PrePortProtocol: counts at 0,
 * 4 and 8, uptime slots at 12 and 16, source and destination addresses at 20 and 24, destination
 * mask, source mask and type of service at 28 to 30. It then differs: a padding byte sits at 31
 * where PrePortProtocol has the protocol, and system numbers at 32 and 34 take the place of ports,
 * followed by interface indexes at 36 and 38.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NetFlowGenerator.Version8
{
    public class TosPrefix : AggregationScheme
    {
        public TosPrefix() : base()
        {
        }

        public override void CreateRecord(Version8Generator generator, byte[] bytes, uint uptime, int recordStart)
        {
            FlowGenerator.GetBytes( generator.GenerateValue( generator.FlowCount ) ).CopyTo( bytes, recordStart );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.PacketCount ) ).CopyTo( bytes, recordStart + 4 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.ByteCount ) ).CopyTo( bytes, recordStart + 8 );
            SetUptimeFields( generator, bytes, uptime, recordStart + 12, recordStart + 16 );
            generator.GenerateValue( generator.SourceIp ).CopyTo( bytes, recordStart + 20 );
            generator.GenerateValue( generator.DestinationIp ).CopyTo( bytes, recordStart + 24 );
            bytes[recordStart + 28] = generator.GenerateValue( generator.DestinationMask );
            bytes[recordStart + 29] = generator.GenerateValue( generator.SourceMask );
            bytes[recordStart + 30] = generator.GenerateValue( generator.IpTos );
            // The pad holds whatever GenerateValue returns for Padding1.
            bytes[recordStart + 31] = generator.GenerateValue(generator.Padding1);
            FlowGenerator.GetBytes(generator.GenerateValue(generator.SourceSystemNumber)).CopyTo(bytes, recordStart + 32);
            FlowGenerator.GetBytes(generator.GenerateValue(generator.DestinationSystemNumber)).CopyTo(bytes, recordStart + 34);
            FlowGenerator.GetBytes(generator.GenerateValue(generator.SourceSnmpInterface)).CopyTo(bytes, recordStart + 36);
            FlowGenerator.GetBytes(generator.GenerateValue(generator.DestinationSnmpInterface)).CopyTo(bytes, recordStart + 38);
        }

        public override AggregationMethod AggregationMethod
        {
            get { return AggregationMethod.TosPrefix; }
        }

        public override ushort Size
        {
            // 40 is the destination interface offset, 38, plus its 2-byte slot; change it together
            // with CreateRecord.
            get { return 40; }
        }
    }
}
