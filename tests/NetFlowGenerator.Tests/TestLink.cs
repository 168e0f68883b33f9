/*
 * Shared helpers for the integration tests: they find the capture devices of the test link,
 * capture what reaches the peer while an action sends, and check frames and version 5 payloads
 * byte by byte against a generator's ranges. RangedGenerator and RangeTexts give one set of ranges
 * both as generator properties and as the Router dialog's box texts, so the window tests and the
 * packet tests check the same values. All multi-byte reads are big-endian, matching the payload
 * offsets. The assembly attribute runs the tests one at a time, since they share the link, the
 * devices and the settings file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using SharpPcap;
using SharpPcap.LibPcap;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetFlowGenerator.Tests {
	/// <summary>
	/// The test link that tests/run makes in the tests' own network namespace.
	/// </summary>
	public static class TestLink {
		/// <summary>
		/// Frames sent from the sending device are captured on the peer, whose MAC
		/// IsIPv4ToTheCollector expects as the destination.
		/// </summary>
		public const string SendingDevice = "nfg0";
		public const string PeerDevice = "nfg1";
		/// <summary>
		/// The collector is the address the tests send to; IsIPv4ToTheCollector expects it at IP
		/// header offset 16.
		/// </summary>
		public static readonly IPAddress Collector = IPAddress.Parse("10.181.5.2");
		public static readonly IPAddress Gateway = IPAddress.Parse("10.181.5.254");
		public static readonly IPAddress BeyondGateway = IPAddress.Parse("10.181.6.9");

		/// <summary>
		/// Builds a fresh device list and matches the exact interface name; First throws if there
		/// is no such device, so a missing link fails the test at once.
		/// </summary>
		public static PcapDeviceListItem Device(string name) {
			return new PcapDeviceListItem(SharpPcap.CaptureDeviceList.New().OfType<LibPcapLiveDevice>().First(d => d.Name == name));
		}

		/// <summary>
		/// The IP frames that reach the peer while send runs, until a second passes with none.
		/// </summary>
		public static List<byte[]> CaptureOnPeer(Action send) {
			LibPcapLiveDevice peer = Device(PeerDevice).PcapDevice;
			// The 200 ms read timeout makes GetNextPacket return even when nothing arrives, so the
			// loop below can keep checking its stopwatch.
			peer.Open(DeviceModes.None, 200);
			// Only IPv4 frames are kept, so other traffic on the link is not counted.
			peer.Filter = "ip";
			List<byte[]> frames = new List<byte[]>();
			try {
				// The device is opened before send runs, so frames sent during it are already
				// being captured and are read in the loop afterwards.
				send();
				Stopwatch quiet = Stopwatch.StartNew();
				while (quiet.ElapsedMilliseconds < 1000) {
					PacketCapture capture;
					if (peer.GetNextPacket(out capture) == GetPacketStatus.PacketRead) {
						frames.Add(capture.GetPacket().Data);
						// Each frame restarts the stopwatch, so the loop ends only after a full
						// second with no frame; a steady stream keeps it running.
						quiet.Restart();
					}
				}
			}
			finally {
				// Closed even when send or a read throws, so the next test can open the device
				// again.
				peer.Close();
			}
			return frames;
		}

		/// <summary>
		/// The ones' complement sum of 16-bit words, folded: 0xFFFF over data that holds its own
		/// valid checksum.
		/// </summary>
		public static int OnesComplementSum(byte[] data, int offset, int length, long sum) {
			for (int i = 0; i < length; i += 2) {
				// Adds big-endian 16-bit words; an odd last byte gets a zero low byte, e.g. bytes
				// 0x12 0x34 0x56 add 0x1234 and 0x5600.
				sum += (data[offset + i] << 8) | (i + 1 < length ? data[offset + i + 1] : 0);
			}
			while (sum > 0xFFFF) {
				// Folds the carries back in until the sum fits 16 bits, e.g. 0x1FFFE becomes
				// 0xFFFE + 1 = 0xFFFF.
				sum = (sum & 0xFFFF) + (sum >> 16);
			}
			return (int)sum;
		}

		/// <summary>
		/// Checks a UDP datagram's checksum over the IPv4 pseudo-header of the frame's addresses.
		/// </summary>
		public static void UdpChecksumIsValid(byte[] frame, byte[] datagram) {
			// The pseudo-header sum starts from protocol 17 plus the UDP length and adds the
			// source and destination addresses, the 8 bytes at IP offset 12 after the 14-byte
			// Ethernet header. The datagram's length stands in for the UDP length field, so it
			// must be the whole UDP header and payload.
			long pseudoHeader = OnesComplementSum(frame, 14 + 12, 8, 17 + datagram.Length);
			Assert.Equal(0xFFFF, OnesComplementSum(datagram, 0, datagram.Length, pseudoHeader));
		}

		/// <summary>
		/// Checks a frame's Ethernet and IPv4 headers: to the collector's MAC and address, UDP, with
		/// a valid header checksum.
		/// </summary>
		public static void IsIPv4ToTheCollector(byte[] frame) {
			// The destination MAC in the first six bytes must be the peer's, and the EtherType at
			// 12 must be IPv4.
			Assert.Equal(Device(PeerDevice).NetworkInterface.GetPhysicalAddress().GetAddressBytes(), frame.Take(6));
			Assert.Equal(0x0800, ReadUInt16(frame, 12));
			// The IHL nibble counts 4-byte words, so IHL 5 sums 20 bytes, including the header's
			// own checksum.
			Assert.Equal(0xFFFF, OnesComplementSum(frame, 14, (frame[14] & 0x0F) * 4, 0));
			// IP header byte 9 is the protocol, 17 for UDP; bytes 16 to 19 hold the destination
			// address.
			Assert.Equal(17, frame[14 + 9]);
			Assert.Equal(Collector.GetAddressBytes(), frame.Skip(14 + 16).Take(4));
		}

		/// <summary>
		/// Sits beside the assembly that holds Properties.Settings; the test classes delete it in
		/// Dispose, so each test starts without stored settings.
		/// </summary>
		public static readonly string SettingsFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(Properties.Settings).Assembly.Location), "usersettings.config");

		public static Pair<T> Range<T>(T first, T second) {
			return new Pair<T> { First = first, Second = second };
		}

		/// <summary>
		/// A generator with every range set, each narrower than its field.
		/// </summary>
		public static T RangedGenerator<T>(T generator, ushort minimumCount, ushort maximumCount) where T : Version5Generator {
			// NextHop and both paddings have equal bounds, so those fields must come out exactly.
			generator.Count = Range(minimumCount, maximumCount);
			generator.SourceIp = Range(IPAddress.Parse("10.1.0.250"), IPAddress.Parse("10.1.1.5"));
			generator.DestinationIp = Range(IPAddress.Parse("10.2.0.1"), IPAddress.Parse("10.2.0.9"));
			generator.NextHop = Range(IPAddress.Parse("10.3.0.1"), IPAddress.Parse("10.3.0.1"));
			generator.SourceSnmpInterface = Range<ushort>(1, 4);
			generator.DestinationSnmpInterface = Range<ushort>(5, 8);
			generator.PacketCount = Range<uint>(10, 20);
			generator.ByteCount = Range<uint>(1000, 70000);
			generator.UptimeStart = Range<uint>(100, 3000);
			generator.UptimeEnd = Range<uint>(10, 500);
			generator.SourcePort = Range<ushort>(1024, 1030);
			generator.DestinationPort = Range<ushort>(80, 81);
			generator.Padding1 = Range<byte>(0, 0);
			generator.TcpFlags = Range<byte>(2, 18);
			generator.TcpProtocol = Range<byte>(6, 17);
			generator.IpTos = Range<byte>(0, 8);
			generator.SourceSystemNumber = Range<ushort>(100, 200);
			generator.DestinationSystemNumber = Range<ushort>(300, 400);
			generator.SourceMask = Range<byte>(8, 24);
			generator.DestinationMask = Range<byte>(16, 32);
			generator.Padding2 = Range<ushort>(0, 0);
			return generator;
		}

		/// <summary>
		/// The Router dialog's box names and texts for the generator's 21 ranges, such as
		/// "countFrom", "1", "countTo", "3".
		/// </summary>
		public static string[] RangeTexts(Version5Generator generator) {
			List<string> texts = new List<string>();
			// Picks every generic Pair property by reflection. The property order doesn't matter
			// to callers, which set and read boxes by name.
			foreach (PropertyInfo property in typeof(Version5Generator).GetProperties().Where(p => p.PropertyType.Name == "Pair`1")) {
				object pair = property.GetValue(generator);
				// A box name is the property name with its first letter lower-cased, e.g. SourceIp
				// gives sourceIpFrom and sourceIpTo.
				string box = Char.ToLower(property.Name[0]) + property.Name.Substring(1);
				// First and Second are read by reflection because T differs per property; ToString
				// gives the text a user would type, e.g. 10.1.0.250.
				texts.AddRange(new[] { box + "From", pair.GetType().GetProperty("First").GetValue(pair).ToString() });
				texts.AddRange(new[] { box + "To", pair.GetType().GetProperty("Second").GetValue(pair).ToString() });
			}
			// Each range gives two name/text pairs, so 21 ranges make 42; adding or dropping a
			// Pair property fails here.
			Assert.Equal(42, texts.Count / 2);
			return texts.ToArray();
		}

		public static uint ReadUInt32(byte[] bytes, int offset) {
			// Big-endian: bytes 0x0A 0x01 0x00 0xFA give 0x0A0100FA.
			return (uint)(bytes[offset] << 24 | bytes[offset + 1] << 16 | bytes[offset + 2] << 8 | bytes[offset + 3]);
		}

		public static ushort ReadUInt16(byte[] bytes, int offset) {
			return (ushort)(bytes[offset] << 8 | bytes[offset + 1]);
		}

		public static void InRange(uint value, uint first, uint second) {
			Assert.InRange(value, first, second);
		}

		public static void InRange(byte[] bytes, int offset, Pair<IPAddress> range) {
			Assert.InRange(ReadUInt32(bytes, offset), ReadUInt32(range.First.GetAddressBytes(), 0), ReadUInt32(range.Second.GetAddressBytes(), 0));
		}

		/// <summary>
		/// Checks a version 5 payload field by field against the generator's ranges and returns
		/// its record count.
		/// </summary>
		public static int CheckVersion5Payload(byte[] b, Version5Generator g, NetFlowSimulator simulator, ulong flowsBefore) {
			Assert.Equal(5, ReadUInt16(b, 0));
			// The header holds version 5 at 0 and the record count at 2; the length must be 24
			// header bytes plus 48 per record, e.g. 3 records make 168 bytes.
			int count = ReadUInt16(b, 2);
			InRange((uint)count, g.Count.First, g.Count.Second);
			Assert.Equal(24 + 48 * count, b.Length);
			uint uptime = ReadUInt32(b, 4);
			// The uptime at 4 lies between the generator's minimum and the milliseconds since the
			// simulator started, capped at uint.MaxValue before the cast.
			Assert.InRange(uptime, g.MinimumUptime, (uint)Math.Min(uint.MaxValue, (DateTime.Now - simulator.StartedTime).TotalMilliseconds));
			double now = (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
			// The seconds at 8 must fall within the last 5 seconds of Unix time, and the
			// nanoseconds at 12 must be below one billion.
			Assert.InRange((double)ReadUInt32(b, 8), now - 5, now);
			Assert.InRange(ReadUInt32(b, 12), 0u, 999999999u);
			// The sequence at 16 must equal the simulator's flow count before this packet,
			// truncated to 32 bits.
			Assert.Equal((uint)flowsBefore, ReadUInt32(b, 16));
			Assert.Equal(simulator.V5Header.EngineType, b[20]);
			Assert.Equal(simulator.V5Header.EngineId, b[21]);
			// The top two bits of byte 22 hold the sampling mode and the low 14 bits of bytes 22
			// and 23 the interval, e.g. mode 2 and interval 300 give 0x812C.
			Assert.Equal(simulator.V5Header.SamplingMode, b[22] >> 6);
			Assert.Equal(simulator.V5Header.SamplingInterval, ReadUInt16(b, 22) & 0x3FFF);
			// Each 48-byte record is checked field by field at its offset against the matching
			// range; bytes and ushorts widen to uint for InRange.
			for (int r = 24; r < b.Length; r += 48) {
				InRange(b, r, g.SourceIp);
				InRange(b, r + 4, g.DestinationIp);
				InRange(b, r + 8, g.NextHop);
				InRange(ReadUInt16(b, r + 12), g.SourceSnmpInterface.First, g.SourceSnmpInterface.Second);
				InRange(ReadUInt16(b, r + 14), g.DestinationSnmpInterface.First, g.DestinationSnmpInterface.Second);
				InRange(ReadUInt32(b, r + 16), g.PacketCount.First, g.PacketCount.Second);
				InRange(ReadUInt32(b, r + 20), g.ByteCount.First, g.ByteCount.Second);
				uint first = ReadUInt32(b, r + 24), last = ReadUInt32(b, r + 28);
				// The first and last times at 24 and 28 are checked for order and against the
				// header uptime, not against the generator's uptime ranges.
				Assert.True(first <= last && last <= uptime, String.Format("first {0}, last {1}, uptime {2}", first, last, uptime));
				InRange(ReadUInt16(b, r + 32), g.SourcePort.First, g.SourcePort.Second);
				InRange(ReadUInt16(b, r + 34), g.DestinationPort.First, g.DestinationPort.Second);
				InRange(b[r + 36], g.Padding1.First, g.Padding1.Second);
				InRange(b[r + 37], g.TcpFlags.First, g.TcpFlags.Second);
				InRange(b[r + 38], g.TcpProtocol.First, g.TcpProtocol.Second);
				InRange(b[r + 39], g.IpTos.First, g.IpTos.Second);
				InRange(ReadUInt16(b, r + 40), g.SourceSystemNumber.First, g.SourceSystemNumber.Second);
				InRange(ReadUInt16(b, r + 42), g.DestinationSystemNumber.First, g.DestinationSystemNumber.Second);
				InRange(b[r + 44], g.SourceMask.First, g.SourceMask.Second);
				InRange(b[r + 45], g.DestinationMask.First, g.DestinationMask.Second);
				InRange(ReadUInt16(b, r + 46), g.Padding2.First, g.Padding2.Second);
			}
			return count;
		}
	}
}
