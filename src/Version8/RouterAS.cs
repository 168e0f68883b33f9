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
}
