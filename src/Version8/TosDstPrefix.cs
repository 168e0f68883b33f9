using System;

namespace NetFlowGenerator.Version8
{
	/// <summary>
	/// Represents a NetFlow V8 aggregation scheme
	/// </summary>
	public class TosDstPrefix : AggregationScheme
	{
		public TosDstPrefix()
		{
		}

		#region creating record
		public override void CreateRecord(Version8Generator generator, byte[] bytes, uint uptime, int recordStart)
		{
			// Number of flows that were aggregated to generate this flow record
			FlowGenerator.GetBytes(generator.GenerateValue(generator.FlowCount   )).CopyTo(bytes, recordStart    );

			// Number of packets represented in the aggregated flow record
			FlowGenerator.GetBytes(generator.GenerateValue(generator.PacketCount )).CopyTo(bytes, recordStart + 4);

			// Number of bytes represented in the aggregated flow record
			FlowGenerator.GetBytes(generator.GenerateValue(generator.ByteCount   )).CopyTo(bytes, recordStart + 8);

			SetUptimeFields(generator, bytes, uptime, recordStart + 12, recordStart + 16);

			// Destination address as raw address bytes at offset 20, four bytes for IPv4, so the
			// mask byte must sit at 24.
			generator.GenerateValue(generator.DestinationIp      ).CopyTo(bytes, recordStart + 20);

			// Mask length for the IP destination of the aggregated flows
			bytes[recordStart + 24] = generator.GenerateValue(generator.DestinationMask);

			// IP type of service (ToS)
			bytes[recordStart + 25] = generator.GenerateValue(generator.IpTos);

			// Autonomous system number of the next destination
			FlowGenerator.GetBytes(generator.GenerateValue(generator.DestinationSystemNumber)).CopyTo(bytes, recordStart + 26);

			// SNMP index of the flow destination interface
			FlowGenerator.GetBytes(generator.GenerateValue(generator.DestinationSnmpInterface)).CopyTo(bytes, recordStart + 28);

			// Padding; must be zero
			FlowGenerator.GetBytes(generator.GenerateValue(generator.Padding2)).CopyTo(bytes, recordStart + 30);
		}
		#endregion creating record

		#region read-only properties
		public override AggregationMethod AggregationMethod
		{
			get
			{
				return AggregationMethod.TosDstPrefix;
			}
		}
		public override ushort Size
		{
			get
			{
				// The padding at 30 and 31 closes the record at 32 bytes.
				return 32;
			}
		}
		#endregion read-only properties
	}
}
