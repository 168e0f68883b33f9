using System;

namespace NetFlowGenerator.Version8
{
	/// <summary>
	/// Represents a NetFlow V8 aggregation scheme
	/// </summary>
	public class TosProtoPort : AggregationScheme
	{
		public TosProtoPort()
		{
		}

		#region creating record
		/// <summary>
		/// 32-byte record: counts at 0 to 11 and uptimes at 12 to 19. Then come protocol and ToS
		/// bytes, two bytes of padding, the two ports, and the two interface indexes ending at 32.
		/// </summary>
		public override void CreateRecord(Version8Generator generator, byte[] bytes, uint uptime, int recordStart)
		{
			// Number of flows that were aggregated to generate this flow record
			FlowGenerator.GetBytes(generator.GenerateValue(generator.FlowCount   )).CopyTo(bytes, recordStart    );

			// Number of packets represented in the aggregated flow record
			FlowGenerator.GetBytes(generator.GenerateValue(generator.PacketCount )).CopyTo(bytes, recordStart + 4);

			// Number of bytes represented in the aggregated flow record
			FlowGenerator.GetBytes(generator.GenerateValue(generator.ByteCount   )).CopyTo(bytes, recordStart + 8);

			// Uptimes take 12 to 19, so the single-byte protocol field must start at 20.
			SetUptimeFields(generator, bytes, uptime, recordStart + 12, recordStart + 16);
			
			// IP protocol of the aggregated flows
			bytes[recordStart + 20] = generator.GenerateValue(generator.TcpProtocol);

			// IP type of service (ToS) of the aggregated flows
			bytes[recordStart + 21] = generator.GenerateValue(generator.IpTos);

			// Padding; must be zero
			FlowGenerator.GetBytes(generator.GenerateValue(generator.Padding2)).CopyTo(bytes, recordStart + 22);

			// Layer-4 source port of the aggregated flows
			FlowGenerator.GetBytes(generator.GenerateValue(generator.SourcePort)).CopyTo(bytes, recordStart + 24);

			// Layer-4 destination port of the aggregated flows
			FlowGenerator.GetBytes(generator.GenerateValue(generator.DestinationPort)).CopyTo(bytes, recordStart + 26);

			// SNMP index of the flow source interface
			FlowGenerator.GetBytes(generator.GenerateValue(generator.SourceSnmpInterface)).CopyTo(bytes, recordStart + 28);

			// SNMP index of the flow destination interface
			FlowGenerator.GetBytes(generator.GenerateValue(generator.DestinationSnmpInterface)).CopyTo(bytes, recordStart + 30);
		}
		#endregion creating record

		#region read-only properties
		public override AggregationMethod AggregationMethod
		{
			get
			{
				return AggregationMethod.TosProtoPort;
			}
		}
		/// <summary>
		/// Last field at 30 plus two bytes gives 32; keep this equal to the end of the record.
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
