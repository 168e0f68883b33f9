/*
 * Writes a 28-byte record at recordStart. Flow, packet and byte counts go at 0, 4 and 8, and the
 * uptime slots at 12 and 16. The protocol byte goes at 20, a 1-byte pad at 21 and a 2-byte pad at
 * 22, then source and destination ports at 24 and 26. There are no addresses, masks or interface
 * indexes in this layout.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NetFlowGenerator.Version8
{
    public class RouterProtoPort : AggregationScheme
    {
        public RouterProtoPort() : base()
        {
        }

        public override void CreateRecord(Version8Generator generator, byte[] bytes, uint uptime, int recordStart)
        {
            FlowGenerator.GetBytes( generator.GenerateValue( generator.FlowCount ) ).CopyTo( bytes, recordStart );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.PacketCount ) ).CopyTo( bytes, recordStart + 4 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.ByteCount ) ).CopyTo( bytes, recordStart + 8 );
            SetUptimeFields( generator, bytes, uptime, recordStart + 12, recordStart + 16 );
            bytes[recordStart + 20] = generator.GenerateValue( generator.TcpProtocol );
            // Both pads take whatever GenerateValue returns for Padding1 and Padding2; they are
            // not forced to zero.
            bytes[recordStart + 21] = generator.GenerateValue( generator.Padding1 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.Padding2 ) ).CopyTo( bytes, recordStart + 22 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.SourcePort ) ).CopyTo( bytes, recordStart + 24 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.DestinationPort ) ).CopyTo( bytes, recordStart + 26 );
        }

        public override AggregationMethod AggregationMethod
        {
            get { return AggregationMethod.RouterProtoPort; }
        }

        public override ushort Size
        {
            // 28 is the destination port offset, 26, plus its 2-byte slot; change it together with
            // CreateRecord.
            get { return 28; }
        }
    }
}
