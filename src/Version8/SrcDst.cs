using System;

namespace NetFlowGenerator.Version8
{
	/// <summary>
	/// Represents a NetFlow V8 aggregation scheme
	/// </summary>
	public class SrcDst : AggregationScheme
	{
		public SrcDst()
		{
		}

		#region creating record
		public override void CreateRecord(Version8Generator generator, byte[] bytes, uint uptime, int recordStart)
		{
			// IP destination address of the aggregated flows
			generator.GenerateValue(generator.DestinationIp      ).CopyTo(bytes, recordStart    );

			// IP source address of the aggregated flows
			generator.GenerateValue(generator.SourceIp           ).CopyTo(bytes, recordStart + 4);

			// Number of packets represented in the aggregated flow record
			FlowGenerator.GetBytes(generator.GenerateValue(generator.PacketCount )).CopyTo(bytes, recordStart + 8);

			// Number of bytes represented in the aggregated flow record
			FlowGenerator.GetBytes(generator.GenerateValue(generator.ByteCount   )).CopyTo(bytes, recordStart + 12);

			SetUptimeFields(generator, bytes, uptime, recordStart + 16, recordStart + 20);

			// SNMP index of the flow destination interface
			FlowGenerator.GetBytes(generator.GenerateValue(generator.DestinationSnmpInterface)).CopyTo(bytes, recordStart + 24);

			// SNMP index of the flow source interface
			FlowGenerator.GetBytes(generator.GenerateValue(generator.SourceSnmpInterface)).CopyTo      (bytes, recordStart + 26);

			// IP type of service (ToS)
			bytes[recordStart + 28] = generator.GenerateValue(generator.IpTos);
			// Marked ToS follows the original ToS; the two-byte padding at 30 keeps the
			// extra-packet count aligned at 32.
			bytes[recordStart + 29] = generator.GenerateValue(generator.MarkedToS);

			// Padding; must be zero
			FlowGenerator.GetBytes(generator.GenerateValue(generator.Padding2)).CopyTo(bytes, recordStart + 30);

			// Number of additional packets (beyond the first) which belong to the flow records.
			FlowGenerator.GetBytes(generator.GenerateValue(generator.ExtraPackets)).CopyTo(bytes, recordStart + 32);

			// IP address of the router that is bypassed by the Catalyst 5000 series switch. This is the same address the router uses when it sends NetFlow export packets
			generator.GenerateValue(generator.RouterSc).CopyTo(bytes, recordStart + 36);
		}
		#endregion creating record

		#region read-only properties
		public override AggregationMethod AggregationMethod
		{
			get
			{
				return AggregationMethod.SrcDst;
			}
		}
		/// <summary>
		/// Router address at 36 plus four bytes gives 40.
		/// </summary>
		public override ushort Size
		{
			get
			{
				return 40;
			}
		}
		#endregion read-only properties
	}
}
