using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using PacketDotNet;
using SharpPcap;
using Xunit;

namespace NetFlowGenerator.Tests {
	public class SendingTests {
		/// <summary>
		/// Keeps each datagram it makes, to compare with what reaches the peer.
		/// </summary>
		private class RecordingGenerator : Version5Generator {
			public readonly List<UdpPacket> Datagrams = new List<UdpPacket>();

			public override UdpPacket GeneratePacket(NetFlowSimulator simulator) {
				UdpPacket packet = base.GeneratePacket(simulator);
				Datagrams.Add(packet);
				return packet;
			}
		}

		private static NetFlowSimulator Router(Version5Generator generator) {
			NetFlowSimulator simulator = new NetFlowSimulator();
			simulator.Generator = generator;
			simulator.IPAddress = IPAddress.Parse("10.9.8.7");
			simulator.OutputSettings = new OutputSettings(new IPEndPoint(TestLink.Collector, 2055), TestLink.Device(TestLink.SendingDevice));
			return simulator;
		}

		private static List<byte[]> Send(NetFlowSimulator simulator, int packets) {
			simulator.OutputSettings.OutputDevice.Open();
			try {
				return TestLink.CaptureOnPeer(() => {
					simulator.Start(packets, 0);
					Assert.True(simulator.Finished.WaitOne(10000));
				});
			}
			finally {
				simulator.OutputSettings.OutputDevice.Close();
			}
		}

		[Fact]
		public void RouterSendsItsPacketsToTheCollector() {
			Version5Generator generator = TestLink.RangedGenerator(new Version5Generator(), 1, 3);
			NetFlowSimulator simulator = Router(generator);
			simulator.IntervalBetweenPackets = 10;

			List<byte[]> frames = Send(simulator, 3);

			Assert.Equal(3, frames.Count);
			Assert.Equal(3, simulator.PacketsSent);
			ulong flowsBefore = 0;
			foreach (byte[] frame in frames) {
				TestLink.IsIPv4ToTheCollector(frame);
				byte[] datagram = frame.Skip(14 + 20).ToArray();
				Assert.Equal(2055, TestLink.ReadUInt16(datagram, 2));
				Assert.Equal(datagram.Length, TestLink.ReadUInt16(datagram, 4));
				TestLink.UdpChecksumIsValid(frame, datagram);
				flowsBefore += (ulong)TestLink.CheckVersion5Payload(datagram.Skip(8).ToArray(), generator, simulator, flowsBefore);
			}
			Assert.Equal(flowsBefore, simulator.FlowsSeen);
		}

		[Fact]
		public void PacketOverTheMtuIsSentAsFragmentsThatMakeTheDatagram() {
			RecordingGenerator generator = TestLink.RangedGenerator(new RecordingGenerator(), 100, 100);
			NetFlowSimulator simulator = Router(generator);

			List<byte[]> frames = Send(simulator, 1);

			Assert.Equal(4, frames.Count);
			List<byte> datagram = new List<byte>();
			foreach (byte[] frame in frames) {
				TestLink.IsIPv4ToTheCollector(frame);
				Assert.InRange(frame.Length, 0, 1500);
				int length = TestLink.ReadUInt16(frame, 14 + 2) - 20;
				int flagsAndOffset = TestLink.ReadUInt16(frame, 14 + 6);
				bool last = frame == frames.Last();
				Assert.Equal(TestLink.ReadUInt16(frames[0], 14 + 4), TestLink.ReadUInt16(frame, 14 + 4));
				Assert.Equal(255, frame[14 + 8]);
				Assert.Equal(simulator.IPAddress.GetAddressBytes(), frame.Skip(14 + 12).Take(4));
				Assert.Equal(last ? 0 : 0x2000, flagsAndOffset & 0xE000);
				Assert.Equal(datagram.Count / 8, flagsAndOffset & 0x1FFF);
				Assert.True(last || length % 8 == 0);
				datagram.AddRange(frame.Skip(14 + 20).Take(length));
			}
			Assert.Equal(generator.Datagrams.Single().Bytes, datagram);
			TestLink.UdpChecksumIsValid(frames[0], datagram.ToArray());
		}

		[Fact]
		public void FramesGoToTheCollectorOnTheSubnetElseToTheGateway() {
			PcapDeviceListItem device = TestLink.Device(TestLink.SendingDevice);

			OutputSettings onSubnet = new OutputSettings(new IPEndPoint(TestLink.Collector, 2055), device);
			OutputSettings beyond = new OutputSettings(new IPEndPoint(TestLink.BeyondGateway, 2055), device);
			// pcap's "any" device matches no interface, so it has no MAC of its own to send from.
			OutputSettings unmatched = new OutputSettings(new IPEndPoint(TestLink.Collector, 2055), TestLink.Device("any"));

			Assert.Equal(device.NetworkInterface.GetPhysicalAddress(), onSubnet.MacAddress);
			Assert.Equal(TestLink.Device(TestLink.PeerDevice).NetworkInterface.GetPhysicalAddress(), onSubnet.GatewayMacAddress);
			Assert.Equal(PhysicalAddress.Parse("02-00-00-00-00-FE"), beyond.GatewayMacAddress);
			Assert.Equal(PhysicalAddress.None, unmatched.MacAddress);
			Assert.Equal(onSubnet.GatewayMacAddress, unmatched.GatewayMacAddress);
		}
	}
}
