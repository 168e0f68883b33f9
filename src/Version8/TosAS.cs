/*
 * Writes a 32-byte record at recordStart keyed by type of service and system numbers, with no
 * addresses. Flow, packet and byte counts go at 0, 4 and 8, and the uptime slots at 12 and 16. The
 * system numbers and interface indexes then follow as in the comment below, with the
 * type-of-service byte at 28, a 1-byte pad at 29 and a 2-byte pad at 30.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NetFlowGenerator.Version8
{
    public class TosAS : AggregationScheme
    {
        public TosAS() : base()
        {
        }

        public override void CreateRecord(Version8Generator generator, byte[] bytes, uint uptime, int recordStart)
        {
            FlowGenerator.GetBytes( generator.GenerateValue( generator.FlowCount ) ).CopyTo( bytes, recordStart );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.PacketCount ) ).CopyTo( bytes, recordStart + 4 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.ByteCount ) ).CopyTo( bytes, recordStart + 8 );
            SetUptimeFields( generator, bytes, uptime, recordStart + 12, recordStart + 16 );
            // The two system numbers and the source interface index take 20 to 25; the destination
            // interface index goes at 26.
            FlowGenerator.GetBytes( generator.GenerateValue( generator.SourceSystemNumber ) ).CopyTo( bytes, recordStart + 20 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.DestinationSystemNumber ) ).CopyTo( bytes, recordStart + 22 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.SourceSnmpInterface ) ).CopyTo( bytes, recordStart + 24 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.DestinationSnmpInterface ) ).CopyTo( bytes, recordStart + 26 );
            // Offset 28 follows the 2-byte destination interface slot at 26.
            bytes[recordStart + 28] = generator.GenerateValue( generator.IpTos );
            // Both pads hold whatever GenerateValue returns for Padding1 and Padding2, not forced
            // zeros.
            bytes[recordStart + 29] = generator.GenerateValue( generator.Padding1 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.Padding2 ) ).CopyTo( bytes, recordStart + 30 );
        }

        public override AggregationMethod AggregationMethod
        {
            get { return AggregationMethod.TosAS; }
        }

        public override ushort Size
        {
            // 32 is the final pad offset, 30, plus 2 bytes; keep it in step with the offsets in
            // CreateRecord.
            get { return 32; }
        }
    }
}
