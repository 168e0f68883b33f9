/*
 * Writes one 40-byte record at recordStart. Flow, packet and byte counts go at 0, 4 and 8, and
 * SetUptimeFields fills 12 and 16. Source then destination address follow at 20 and 24, four
 * single bytes at 28 to 31, source and destination ports at 32 and 34, and interface indexes at 36
 * and 38. Every source/destination pair here puts source first except the masks, where the
 * destination mask comes first at 28.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NetFlowGenerator.Version8
{
    public class PrePortProtocol : AggregationScheme
    {
        public PrePortProtocol() : base()
        {
        }

        public override void CreateRecord(Version8Generator generator, byte[] bytes, uint uptime, int recordStart)
        {
            // The counts use 4-byte slots, so the next field starts 4 bytes later each time.
            FlowGenerator.GetBytes( generator.GenerateValue( generator.FlowCount ) ).CopyTo( bytes, recordStart );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.PacketCount ) ).CopyTo( bytes, recordStart + 4 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.ByteCount ) ).CopyTo( bytes, recordStart + 8 );
            SetUptimeFields( generator, bytes, uptime, recordStart + 12, recordStart + 16 );
            generator.GenerateValue( generator.SourceIp ).CopyTo( bytes, recordStart + 20 );
            generator.GenerateValue( generator.DestinationIp ).CopyTo( bytes, recordStart + 24 );
            bytes[recordStart + 28] = generator.GenerateValue( generator.DestinationMask );
            bytes[recordStart + 29] = generator.GenerateValue( generator.SourceMask );
            bytes[recordStart + 30] = generator.GenerateValue( generator.IpTos );
            bytes[recordStart + 31] = generator.GenerateValue( generator.TcpProtocol );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.SourcePort ) ).CopyTo( bytes, recordStart + 32 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.DestinationPort ) ).CopyTo( bytes, recordStart + 34 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.SourceSnmpInterface ) ).CopyTo( bytes, recordStart + 36 );
            FlowGenerator.GetBytes( generator.GenerateValue( generator.DestinationSnmpInterface ) ).CopyTo( bytes, recordStart + 38 );
        }

        public override AggregationMethod AggregationMethod
        {
            get { return AggregationMethod.PrePortProtocol; }
        }

        /// <summary>
        /// 40 is the last offset, 38, plus the 2-byte slot the layout leaves for it; change it
        /// together with CreateRecord.
        /// </summary>
        public override ushort Size
        {
            get { return 40; }
        }
    }
}
