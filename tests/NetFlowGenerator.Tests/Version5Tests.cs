/*
 * Sends one packet through a simulator on the test link so that its start time is set. It then
 * builds a second packet directly and checks its header and records against the ranges. It also
 * checks that building that packet raised the simulator's flow count by the packet's record count.
 */
using System.Net;
using SharpPcap;
using Xunit;

namespace NetFlowGenerator.Tests {
	public class Version5Tests {
		[Fact]
		public void PacketCarriesTheHeaderAndRecordsWithinTheRanges() {
			Version5Generator generator = TestLink.RangedGenerator(new Version5Generator(), 2, 6);
			NetFlowSimulator simulator = new NetFlowSimulator();
			simulator.Generator = generator;
			simulator.IPAddress = IPAddress.Parse("10.9.8.7");
			simulator.V5Header.EngineType = 3;
			simulator.V5Header.EngineId = 4;
			simulator.V5Header.SamplingMode = 2;
			simulator.V5Header.SamplingInterval = 300;
			PcapDeviceListItem device = TestLink.Device(TestLink.SendingDevice);
			simulator.OutputSettings = new OutputSettings(new IPEndPoint(TestLink.Collector, 2055), device);
			device.PcapDevice.Open();
			try {
				// A run of one packet sets the start time as the program's runs do.
				simulator.Start(1, 0);
				Assert.True(simulator.Finished.WaitOne(10000));
				// Read after the run has finished, since the packet it sent has already added its
				// flows.
				ulong flowsBefore = simulator.FlowsSeen;

				byte[] payload = generator.GeneratePacket(simulator).PayloadData;

				int count = TestLink.CheckVersion5Payload(payload, generator, simulator, flowsBefore);
				Assert.Equal(flowsBefore + (ulong)count, simulator.FlowsSeen);
			}
			finally {
				device.PcapDevice.Close();
			}
		}
	}
}
