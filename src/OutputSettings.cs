using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Diagnostics;

namespace NetFlowGenerator
{
	/// <summary>
	/// Contains settings for sending packets
	/// </summary>
	public class OutputSettings
	{
		#region members
		private IPEndPoint				m_ipCollector;
		private PhysicalAddress			m_paMacAddress;
		private PhysicalAddress			m_paGatewayMacAddress;
		private SharpPcap.LibPcap.LibPcapLiveDevice			m_pdOutputDevice;
		#endregion members

		#region constructor
		/// <summary>
		/// Picks the destination MAC for outgoing frames. Loopback uses the local MAC. A collector
		/// on the same subnet gets its own MAC. Otherwise the default gateway's MAC is used,
		/// falling back to the collector's. ARP and ping lookups here can block.
		/// </summary>
		public OutputSettings(IPEndPoint collector, PcapDeviceListItem selectedDevice)
		{
			m_ipCollector = collector;
			m_pdOutputDevice = selectedDevice.PcapDevice;

			// local MAC address of the selected network interface. A device that matches no system
			// interface (pcap's "any", say) has none, nor addresses or gateways to look through.
			NetworkInterface ni = selectedDevice.NetworkInterface;
			PhysicalAddress mac = (ni != null) ? ni.GetPhysicalAddress() : PhysicalAddress.None;

			IPInterfaceProperties i = (ni != null) ? ni.GetIPProperties() : null;
			PhysicalAddress gwMac = PhysicalAddress.None;

            // if looping back to our machine
            if (System.Net.IPAddress.IsLoopback(collector.Address))
            {
                gwMac = mac;   // just use our local mac address
                Trace.WriteLine(string.Format("collector IP is the loopback address. sending to local MAC address = {0}", gwMac.ToString()));
            }
            else if (i != null && i.UnicastAddresses.Count > 0)
			{
				// look for a unicast address that's on the same subnet as the collector
				foreach (UnicastIPAddressInformation a in i.UnicastAddresses)
				{
					if (a.Address.AddressFamily == AddressFamily.InterNetwork)
					{
						IPAddress local = a.Address;
						IPAddress mask = a.IPv4Mask;

						Trace.WriteLine(string.Format("local IP = {0}, collector IP = {1}, subnet mask = {2}", local.ToString(), collector.Address.ToString(), mask.ToString()));

						uint localip = BitConverter.ToUInt32(local.GetAddressBytes(), 0);
						uint collectorip = BitConverter.ToUInt32(collector.Address.GetAddressBytes(), 0);
						uint subnet = BitConverter.ToUInt32(mask.GetAddressBytes(), 0);

						// Only the first IPv4 address is compared, because the loop exits on
						// either branch.
						if ((localip & subnet) != (collectorip & subnet))
						{
							// not on the same subnet; don't bother with the remaining unicast addresses
							// because there will only be one unicast IPv4 address
							break;
						}
						else
						{
							// simulator and collector are on the same subnet; look up collector's
							// MAC address and send directly to it
							gwMac = PhysicalAddressUtil.GetMacAddressFromIp(collector.Address);
							Trace.WriteLine(string.Format("simulator and collector are on the same subnet. sending directly to collector's MAC address = {0}", gwMac.ToString()));

							break;
						}
					}
				}
			}

			// Also reached when the same-subnet lookup found no MAC.
			if (gwMac.Equals(PhysicalAddress.None))
			{
				// look up the default gateway
				GatewayIPAddressInformationCollection gc = (i != null) ? i.GatewayAddresses : null;
				// IPAddress.None stands for no gateway, and then the gateway lookup is skipped.
				IPAddress gateway = IPAddress.None;
				if (gc != null && gc.Count > 0)
				{
					// Only the first gateway is tried.
					gateway = gc[0].Address;
				}

				Trace.WriteLine(string.Format("gateway IP address = {0}", gateway.ToString()));
			
				if (!gateway.Equals(IPAddress.None))
				{
					gwMac = PhysicalAddressUtil.GetMacAddressFromIp(gateway);
				}

				if (gwMac.Equals(PhysicalAddress.None))
				{
					// failed to get gateway's MAC, try the collector
					Trace.WriteLine("failed to get gateway MAC address. trying to get collector MAC address...");

					gwMac = PhysicalAddressUtil.GetMacAddressFromIp(collector.Address);
					Trace.WriteLine(string.Format("collector MAC address = {0}", gwMac.ToString()));
				}
				else
				{
					Trace.WriteLine(string.Format("gateway MAC address = {0}", gwMac.ToString()));
				}
			}

			// This can still be PhysicalAddress.None if every lookup failed.
			m_paGatewayMacAddress = gwMac;
			m_paMacAddress = mac;
		}
		#endregion constructor

		#region read-only properties
		public IPEndPoint CollectorEndPoint
		{
			get
			{
				return m_ipCollector;
			}
		}

		/// <summary>
		/// Gets or sets the network device that is used to send packets
		/// </summary>
		public SharpPcap.LibPcap.LibPcapLiveDevice OutputDevice
		{
			get
			{
				return m_pdOutputDevice;
			}
			set
			{
				m_pdOutputDevice = value;
			}
		}

		/// <summary>
		/// Gets or sets the MAC address to copy into the source MAC address of the packet
		/// </summary>
		public PhysicalAddress MacAddress
		{
			get
			{
				return m_paMacAddress;
			}
			set
			{
				m_paMacAddress = value;
			}
		}

		public PhysicalAddress GatewayMacAddress
		{
			get
			{
				return m_paGatewayMacAddress;
			}
			set
			{
				m_paGatewayMacAddress = value;
			}
		}

		#endregion read-only properties
	}
}
