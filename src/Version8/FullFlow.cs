/*
 * Writes one 44-byte record into a buffer the caller supplies, starting at recordStart, with each
 * value drawn from the Version8Generator's settings. Addresses go at 0 and 4, ports at 8 and 10,
 * packet and byte counts at 12 and 16, and the two uptime slots at 20 and 24 through the base
 * class's SetUptimeFields. Interface indexes follow at 28 and 30, four single bytes at 32 to 35,
 * then 4-byte slots at 36 and 40.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NetFlowGenerator.Version8
{
    public class FullFlow : AggregationScheme
    {
        public FullFlow() : base()
        {
        }

        /// <summary>
        /// The buffer must reach recordStart + 44; with recordStart 24 the record covers bytes 24
        /// to 67. A shorter buffer makes CopyTo throw ArgumentException or an index assignment
        /// throw IndexOutOfRangeException.
        /// </summary>
        public override void CreateRecord(Version8Generator generator, byte[] bytes, uint uptime, int recordStart)
        {
            generator.GenerateValue( generator.DestinationIp ).CopyTo( bytes, recordStart );
            generator.GenerateValue( generator.SourceIp ).CopyTo( bytes, recordStart + 4 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.DestinationPort ) ).CopyTo( bytes, recordStart + 8 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.SourcePort ) ).CopyTo( bytes, recordStart + 10 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.PacketCount ) ).CopyTo( bytes, recordStart + 12 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.ByteCount ) ).CopyTo( bytes, recordStart + 16 );
            SetUptimeFields( generator, bytes, uptime, recordStart + 20, recordStart + 24 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.DestinationSnmpInterface ) ).CopyTo( bytes, recordStart + 28 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.SourceSnmpInterface ) ).CopyTo( bytes, recordStart + 30 );
            bytes[recordStart + 32] = generator.GenerateValue( generator.IpTos );
            bytes[recordStart + 33] = generator.GenerateValue( generator.TcpProtocol );
            bytes[recordStart + 34] = generator.GenerateValue( generator.MarkedToS );
            // The padding byte is not forced to zero; it holds whatever GenerateValue returns for
            // Padding1.
            bytes[recordStart + 35] = generator.GenerateValue( generator.Padding1 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.ExtraPackets ) ).CopyTo( bytes, recordStart + 36 );
            generator.GenerateValue( generator.RouterSc ).CopyTo( bytes, recordStart + 40 );
        }

        public override AggregationMethod AggregationMethod
        {
            get { return AggregationMethod.FullFlow; }
        }

        public override ushort Size
        {
            // 44 is the last offset, 40, plus the 4 bytes the layout leaves there; keep it in step
            // with CreateRecord's offsets.
            get { return 44; }
        }
    }
}
