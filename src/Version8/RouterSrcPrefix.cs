/*
 * Writes one source-prefix aggregation record for a Version8Generator. The counts, addresses,
 * masks, padding and numbers come from the generator's pairs through GenerateValue, and
 * SetUptimeFields fills the two uptime slots.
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
	public class RouterSrcPrefix : AggregationScheme {
		public RouterSrcPrefix() {
		}

		/// <summary>
		/// Fills a 32-byte source-prefix record: counts at 0 to 11, uptimes at 12 and 16, source
		/// address at 20, mask and padding at 24 and 25, system number at 26, interface index at
		/// 28, trailing padding at 30.
		/// </summary>
		public override void CreateRecord(Version8Generator generator, byte[] bytes, uint uptime, int recordStart) {
			FlowGenerator.GetBytes(generator.GenerateValue(generator.FlowCount)).CopyTo(bytes, recordStart);
			FlowGenerator.GetBytes(generator.GenerateValue(generator.PacketCount)).CopyTo(bytes, recordStart + 4);
			FlowGenerator.GetBytes(generator.GenerateValue(generator.ByteCount)).CopyTo(bytes, recordStart + 8);
			SetUptimeFields(generator, bytes, uptime, recordStart + 12, recordStart + 16);
			generator.GenerateValue(generator.SourceIp).CopyTo(bytes, recordStart + 20);
			bytes[recordStart + 24] = generator.GenerateValue(generator.SourceMask);
			// The padding byte is taken from the generator's Padding1 pair, not fixed at zero.
			bytes[recordStart + 25] = generator.GenerateValue(generator.Padding1);
			FlowGenerator.GetBytes(generator.GenerateValue(generator.SourceSystemNumber)).CopyTo(bytes, recordStart + 26);
			FlowGenerator.GetBytes(generator.GenerateValue(generator.SourceSnmpInterface)).CopyTo(bytes, recordStart + 28);
			// This is the final write: 2 bytes at 30 bring the record to 32.
			FlowGenerator.GetBytes(generator.GenerateValue(generator.Padding2)).CopyTo(bytes, recordStart + 30);
		}

		public override AggregationMethod AggregationMethod {
			get {
				return AggregationMethod.RouterSrcPrefix;
			}
		}

		/// <summary>
		/// Must match the bytes CreateRecord writes, 30 + 2. A different value would shift every
		/// following record.
		/// </summary>
		public override ushort Size {
			get { return 32; }
		}
	}
}
