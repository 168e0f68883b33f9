using System;
using System.Linq;
using System.Net;
using SharpPcap.LibPcap;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetFlowGenerator.Tests {
	/// <summary>
	/// The test link that tests/run makes in the tests' own network namespace.
	/// </summary>
	public static class TestLink {
		public const string SendingDevice = "nfg0";
		public const string PeerDevice = "nfg1";
		public static readonly IPAddress Collector = IPAddress.Parse("10.181.5.2");
		public static readonly IPAddress Gateway = IPAddress.Parse("10.181.5.254");
		public static readonly IPAddress BeyondGateway = IPAddress.Parse("10.181.6.9");

		public static PcapDeviceListItem Device(string name) {
			return new PcapDeviceListItem(SharpPcap.CaptureDeviceList.New().OfType<LibPcapLiveDevice>().First(d => d.Name == name));
		}

		public static Pair<T> Range<T>(T first, T second) {
			return new Pair<T> { First = first, Second = second };
		}

		/// <summary>
		/// A generator with every range set, each narrower than its field.
		/// </summary>
		public static Version5Generator RangedGenerator(ushort minimumCount, ushort maximumCount) {
			return new Version5Generator {
				Count = Range(minimumCount, maximumCount),
				SourceIp = Range(IPAddress.Parse("10.1.0.250"), IPAddress.Parse("10.1.1.5")),
				DestinationIp = Range(IPAddress.Parse("10.2.0.1"), IPAddress.Parse("10.2.0.9")),
				NextHop = Range(IPAddress.Parse("10.3.0.1"), IPAddress.Parse("10.3.0.1")),
				SourceSnmpInterface = Range<ushort>(1, 4),
				DestinationSnmpInterface = Range<ushort>(5, 8),
				PacketCount = Range<uint>(10, 20),
				ByteCount = Range<uint>(1000, 70000),
				UptimeStart = Range<uint>(100, 3000),
				UptimeEnd = Range<uint>(10, 500),
				SourcePort = Range<ushort>(1024, 1030),
				DestinationPort = Range<ushort>(80, 81),
				Padding1 = Range<byte>(0, 0),
				TcpFlags = Range<byte>(2, 18),
				TcpProtocol = Range<byte>(6, 17),
				IpTos = Range<byte>(0, 8),
				SourceSystemNumber = Range<ushort>(100, 200),
				DestinationSystemNumber = Range<ushort>(300, 400),
				SourceMask = Range<byte>(8, 24),
				DestinationMask = Range<byte>(16, 32),
				Padding2 = Range<ushort>(0, 0),
			};
		}

		public static uint ReadUInt32(byte[] bytes, int offset) {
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
			int count = ReadUInt16(b, 2);
			InRange((uint)count, g.Count.First, g.Count.Second);
			Assert.Equal(24 + 48 * count, b.Length);
			uint uptime = ReadUInt32(b, 4);
			Assert.InRange(uptime, g.MinimumUptime, (uint)(DateTime.Now - simulator.StartedTime).TotalMilliseconds);
			double now = (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
			Assert.InRange((double)ReadUInt32(b, 8), now - 5, now);
			Assert.InRange(ReadUInt32(b, 12), 0u, 999999999u);
			Assert.Equal((uint)flowsBefore, ReadUInt32(b, 16));
			Assert.Equal(simulator.V5Header.EngineType, b[20]);
			Assert.Equal(simulator.V5Header.EngineId, b[21]);
			Assert.Equal(simulator.V5Header.SamplingMode, b[22] >> 6);
			Assert.Equal(simulator.V5Header.SamplingInterval, ReadUInt16(b, 22) & 0x3FFF);
			for (int r = 24; r < b.Length; r += 48) {
				InRange(b, r, g.SourceIp);
				InRange(b, r + 4, g.DestinationIp);
				InRange(b, r + 8, g.NextHop);
				InRange(ReadUInt16(b, r + 12), g.SourceSnmpInterface.First, g.SourceSnmpInterface.Second);
				InRange(ReadUInt16(b, r + 14), g.DestinationSnmpInterface.First, g.DestinationSnmpInterface.Second);
				InRange(ReadUInt32(b, r + 16), g.PacketCount.First, g.PacketCount.Second);
				InRange(ReadUInt32(b, r + 20), g.ByteCount.First, g.ByteCount.Second);
				uint first = ReadUInt32(b, r + 24), last = ReadUInt32(b, r + 28);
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
