/*
 * Writes one 40-byte router-prefix aggregation record for a Version8Generator. Every field is
 * drawn from the generator's pairs through GenerateValue and written at a fixed offset. The
 * uptimes are filled by the shared SetUptimeFields helper.
 */
using System;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using PacketDotNet;

namespace NetFlowGenerator.Version8 {
	public class RouterPrefix : AggregationScheme {
		public RouterPrefix() {
		}

		public override void CreateRecord(Version8Generator generator, byte[] bytes, uint uptime, int recordStart) {
			// Flow, packet and byte counts take 4 bytes each, at offsets 0, 4 and 8.
			FlowGenerator.GetBytes(generator.GenerateValue(generator.FlowCount)).CopyTo(bytes, recordStart);
			FlowGenerator.GetBytes(generator.GenerateValue(generator.PacketCount)).CopyTo(bytes, recordStart + 4);
			FlowGenerator.GetBytes(generator.GenerateValue(generator.ByteCount)).CopyTo(bytes, recordStart + 8);
			SetUptimeFields(generator, bytes, uptime, recordStart + 12, recordStart + 16);
			// Source and destination prefixes take 4 bytes each, at 20 and 24.
			generator.GenerateValue(generator.SourceIp).CopyTo(bytes, recordStart + 20);
			generator.GenerateValue(generator.DestinationIp).CopyTo(bytes, recordStart + 24);
			// The destination mask comes before the source mask here: destination at 28, source at
			// 29.
			bytes[recordStart + 28] = generator.GenerateValue(generator.DestinationMask);
			bytes[recordStart + 29] = generator.GenerateValue(generator.SourceMask);
			// Padding goes at 30, then AS numbers at 32 and 34 and interface indexes at 36 and 38.
			// The last write ends at byte 40, which matches Size.
			FlowGenerator.GetBytes(generator.GenerateValue(generator.Padding2)).CopyTo(bytes, recordStart + 30);
			FlowGenerator.GetBytes(generator.GenerateValue(generator.SourceSystemNumber)).CopyTo(bytes, recordStart + 32);
			FlowGenerator.GetBytes(generator.GenerateValue(generator.DestinationSystemNumber)).CopyTo(bytes, recordStart + 34);
			FlowGenerator.GetBytes(generator.GenerateValue(generator.SourceSnmpInterface)).CopyTo(bytes, recordStart + 36);
			FlowGenerator.GetBytes(generator.GenerateValue(generator.DestinationSnmpInterface)).CopyTo(bytes, recordStart + 38);
		}

		public override AggregationMethod AggregationMethod {
			get {
				return AggregationMethod.RouterPrefix;
			}
		}

		/// <summary>
		/// The record stride used by the caller. It must equal the last offset written plus its
		/// width, 38 + 2.
		/// </summary>
		public override ushort Size {
			get { return 40; }
		}
	}
}
