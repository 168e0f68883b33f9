using System;

namespace NetFlowGenerator.Version8
{
	/// <summary>
	/// Represents a NetFlow V8 aggregation scheme
	/// </summary>
	public class DestOnly : AggregationScheme
	{
		public DestOnly()
		{
		}

		#region creating record
		public override void CreateRecord(Version8Generator generator, byte[] bytes, uint uptime, int recordStart)
		{
			// IP destination address of the aggregated flows
			generator.GenerateValue(generator.DestinationIp      ).CopyTo(bytes, recordStart    );

			// Number of packets represented in the aggregated flow record
			FlowGenerator.GetBytes(generator.GenerateValue(generator.PacketCount )).CopyTo(bytes, recordStart + 4);

			// Number of bytes represented in the aggregated flow record
			FlowGenerator.GetBytes(generator.GenerateValue(generator.ByteCount   )).CopyTo(bytes, recordStart + 8);

			SetUptimeFields(generator, bytes, uptime, recordStart + 12, recordStart + 16);

			// SNMP index of the flow destination interface
			FlowGenerator.GetBytes(generator.GenerateValue(generator.DestinationSnmpInterface)).CopyTo(bytes, recordStart + 20);

			// IP type of service (ToS) of the aggregated flows
			bytes[recordStart + 22] = generator.GenerateValue(generator.IpTos);
			// The marked ToS byte goes directly after the original ToS byte. Both are single
			// bytes, so no byte conversion is needed.
			bytes[recordStart + 23] = generator.GenerateValue(generator.MarkedToS);

			// Number of additional packets (beyond the first) which belong to the flow records.
			FlowGenerator.GetBytes(generator.GenerateValue(generator.ExtraPackets)).CopyTo(bytes, recordStart + 24);

			// IP address of the router that is bypassed by the Catalyst 5000 series switch. This is the same address the router uses when it sends NetFlow export packets
			generator.GenerateValue(generator.RouterSc).CopyTo(bytes, recordStart + 28);
		}
		#endregion creating record

		#region read-only properties
		public override AggregationMethod AggregationMethod
		{
			get
			{
				return AggregationMethod.DestOnly;
			}
		}
		/// <summary>
		/// Router address at 28 plus four bytes gives 32; keep this in step with CreateRecord.
		/// </summary>
		public override ushort Size
		{
			get
			{
				return 32;
			}
		}
		#endregion read-only properties
	}
}
