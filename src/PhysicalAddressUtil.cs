/*
 * Resolves an IPv4 address to a MAC address through the SendARP function in Windows' Iphlpapi.dll.
 * GetMacAddressFromIp asks once, and if that fails it pings the address and asks a second time.
 * Any failure, including a non-IPv4 address or an ARP error, comes back as PhysicalAddress.None
 * instead of an exception.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace NetFlowGenerator
{
	/// <summary>
	/// Provides static function to get a MAC (physical address) from an IP address
	/// </summary>
	public static class PhysicalAddressUtil
	{
		[DllImport("Iphlpapi.dll", EntryPoint="SendARP")]
		internal static extern int SendArp( uint destIpAddress, uint srcIpAddress, byte[] macAddress, ref int macAddressLength );

		// These are the error codes that SendArp might return.
		private enum ArpErrorCodes
		{
			/// <summary>
			/// Only None is tested. The other names just let the trace line print a readable code.
			/// </summary>
			None = 0,
			ERROR_GEN_FAILURE = 31,
			ERROR_NOT_SUPPORTED = 50,
			ERROR_BAD_NET_NAME = 67,
			ERROR_BUFFER_OVERFLOW = 111,
			ERROR_NOT_FOUND = 1168,
			ERROR_INVALID_USER_BUFFER = 1784
		}

		public static PhysicalAddress GetMacAddressFromIp(IPAddress ipAddress)
		{
			PhysicalAddress ret = GetMacAddress(ipAddress);
            if (ret.Equals(PhysicalAddress.None))
			{
				
				// The ping gives the target a reason to send traffic, which may let the second ARP
				// request succeed. The ping reply is only logged, never checked.
				Trace.WriteLine(String.Format("SendArp did not get a MAC address. attempting to ping {0}...", ipAddress.ToString()));
				using (Ping p = new Ping())
				{
					PingReply r = p.Send(ipAddress);
					Trace.WriteLine(String.Format("ping reply = {0}", r.Status));
				}
				ret = GetMacAddress(ipAddress);
			}

			Trace.WriteLine(String.Format("GetMacAddressFromIp({0}): returning {1}", ipAddress.ToString(), ret.ToString()));
			return ret;
		}

		private static PhysicalAddress GetMacAddress(IPAddress ipAddress)
		{			
			// IPv6 and other families skip SendArp and fall through to None.
			if (ipAddress.AddressFamily == AddressFamily.InterNetwork)
			{
				byte[] macAddress = new byte[6];
				
				int macAddressLength = macAddress.Length;
				// The six-byte buffer fits an Ethernet MAC. The length is passed by reference so
				// SendArp can report how many bytes it wrote.
				ArpErrorCodes error = (ArpErrorCodes) SendArp((uint) ipAddress.Address, 0, macAddress, ref macAddressLength);
				
				Trace.WriteLine(String.Format("SendArp({0}, {1}) returned {2}", ipAddress.ToString(), 0, error));

				if (error == ArpErrorCodes.None)
				{
					PhysicalAddress ret = new PhysicalAddress(macAddress);
					return ret;
				}
			}

			return PhysicalAddress.None;

		}
	}
}
