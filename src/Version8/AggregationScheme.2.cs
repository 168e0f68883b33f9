using System;

namespace NetFlowGenerator.Version8
{
	/// <summary>
	/// Represents a NetFlow V8 aggregation scheme
	/// </summary>
	public class RouterAS : AggregationScheme
	{
		public RouterAS()
		{
		}

		#region creating record
		/// <summary>
		/// The layout is fixed by byte offsets from recordStart, so bytes must hold at least Size
		/// bytes from there. The three counts take four bytes each, at offsets 0, 4 and 8.
		/// </summary>
		public override void CreateRecord(Version8Generator generator, byte[] bytes, uint uptime, int recordStart)
		{
			// Number of flows that were aggregated to generate this flow record
			FlowGenerator.GetBytes(generator.GenerateValue(generator.FlowCount   )).CopyTo(bytes, recordStart    );

			// Number of packets represented in the aggregated flow record
			FlowGenerator.GetBytes(generator.GenerateValue(generator.PacketCount )).CopyTo(bytes, recordStart + 4);

			// Number of bytes represented in the aggregated flow record
			FlowGenerator.GetBytes(generator.GenerateValue(generator.ByteCount   )).CopyTo(bytes, recordStart + 8);

			// Start and end uptimes take four bytes each, at offsets 12 and 16. The two system
			// numbers and the source interface index follow at 20, 22 and 24; the destination
			// interface index goes at 26 and 27, which ends the 28-byte record.
			SetUptimeFields(generator, bytes, uptime, recordStart + 12, recordStart + 16);

			// Autonomous system numbers of the source and of the destination
			FlowGenerator.GetBytes(generator.GenerateValue(generator.SourceSystemNumber)).CopyTo(bytes, recordStart + 20);
			FlowGenerator.GetBytes(generator.GenerateValue(generator.DestinationSystemNumber)).CopyTo(bytes, recordStart + 22);

			// SNMP index of the flow source interface
			FlowGenerator.GetBytes(generator.GenerateValue(generator.SourceSnmpInterface)).CopyTo(bytes, recordStart + 24);

			// SNMP index of the flow destination interface
			FlowGenerator.GetBytes(generator.GenerateValue(generator.DestinationSnmpInterface)).CopyTo(bytes, recordStart + 26);
		}
		#endregion creating record

		#region read-only properties
		/// <summary>
		/// Tells the generator which layout this scheme writes; it must agree with the offsets in
		/// CreateRecord.
		/// </summary>
		public override AggregationMethod AggregationMethod
		{
			get
			{
				return AggregationMethod.RouterAS;
			}
		}
		/// <summary>
		/// Must equal the end of the last field written: 26 + 2 = 28.
		/// </summary>
		public override ushort Size
		{
			get
			{
				return 28;
			}
		}
		#endregion read-only properties
	}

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
