using System;
using System.Net;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using PacketDotNet;
using NetFlowGenerator.Version8;

namespace NetFlowGenerator {
	/// <summary>
	/// Builds NetFlow version 8 packets, rotating through the configured aggregation schemes one
	/// per packet.
	/// </summary>
	public class Version8Generator : FlowGenerator {
		private const ushort Version = 8;

		/// <summary>
		/// The rotation index is per thread, so generators on the same thread share one position
		/// and each thread starts at zero.
		/// </summary>
		[ThreadStatic]
		private static int sm_iCurrentAggregationType = 0;

		//	Version 8 Header
		private Pair<ushort>			m_pCount						= new Pair<ushort>();			//	[2 bytes] Current count of total flows exported
		private List<AggregationScheme>	m_listAggregationSchemes		= new List<AggregationScheme>();

		//	Router-level
		private Pair<IPAddress>			m_pSourceIp						= new Pair<IPAddress>();
		private Pair<IPAddress>			m_pDestinationIp				= new Pair<IPAddress>();
		private Pair<ushort>			m_pSourceSnmpInterface			= new Pair<ushort>();			//	[2 bytes]
		private Pair<ushort>			m_pDestinationSnmpInterface		= new Pair<ushort>();			//	[2 bytes]
		private Pair<uint>				m_pFlowCount					= new Pair<uint>();				//	[4 bytes]
		private Pair<uint>				m_pPacketCount					= new Pair<uint>();				//	[4 bytes]
		private Pair<uint>				m_pByteCount					= new Pair<uint>();				//	[4 bytes]
		private Pair<uint>				m_pUptimeStart					= new Pair<uint>();				//	[4 bytes] The overall system uptime (sysUpTime MIB variable) at the time of the first packet of the flow. 
																										//	Note: The value return here will be either milliseconds since boot, actual time at format of UTC time (seconds since Jan 1, 1970), or the value true time as seconds relative to creation of datagram.
		private Pair<uint>				m_pUptimeEnd					= new Pair<uint>();				//	[4 bytes] The overall system uptime value of the time of the last packet of the flow.
																										//	Note: The value return here will be either milliseconds since boot, actual time at format of UTC time (seconds since Jan 1, 1970), or the value true time as seconds relative to creation of datagram.
		//	Server-level Elements
		private Pair<ushort>			m_pSourcePort					= new Pair<ushort>();			//	[2 bytes]
		private Pair<ushort>			m_pDestinationPort				= new Pair<ushort>();			//	[2 bytes]
		private Pair<byte>				m_pPadding1						= new Pair<byte>();				//	[1 byte]	always the value of 0.
		private Pair<byte>				m_pTcpFlags						= new Pair<byte>();				//	[1 byte]
		private Pair<byte>				m_pTcpProtocol					= new Pair<byte>();				//	[1 byte]
		private Pair<byte>				m_pIpTos						= new Pair<byte>();				//	[1 byte]
		private Pair<ushort>			m_pSourceSystemNumber			= new Pair<ushort>();			//	[2 bytes]
		private Pair<ushort>			m_pDestinationSystemNumber		= new Pair<ushort>();			//	[2 bytes]
		private Pair<byte>				m_pSourceMask					= new Pair<byte>();				//	[1 byte]
		private Pair<byte>				m_pDestinationMask				= new Pair<byte>();				//	[1 byte]
		
		//	Prefix aggregation
		private Pair<IPAddress>			m_pRouterSc						= new Pair<IPAddress>();		//	[4 bytes]	Express IP address of the router statistics are being sampled or captured off (Destination Router Statistics on a router)
		
		//	TOS-marking aggregation
		private Pair<byte>				m_pMarkedToS					= new Pair<byte>();				//	[1 byte]	If the value is not zero, this is the ToS value on the flows prior to marking. If the value is zero, no inbound marking was detected on this interface but there were non-null ToS values related to this flow.
		private Pair<uint>				m_pExtraPackets					= new Pair<uint>();				//	[4 bytes]	Number of packets (from the Packets fields) that were tos-marked by the incoming device. If the Marked_ToS field is zero, this value is also zero.

		private Pair<ushort>			m_pPadding2						= new Pair<ushort>();			//	[2 bytes]	always the value of 0

		public Version8Generator() {
		}

		public override UdpPacket GeneratePacket(NetFlowSimulator simulator) {
			// Another generator on this thread may have left the shared index past this list's end,
			// so it starts again at 0. An empty scheme list still throws here, at index 0.
			if (sm_iCurrentAggregationType >= m_listAggregationSchemes.Count) {
				sm_iCurrentAggregationType = 0;
			}
			AggregationScheme scheme = m_listAggregationSchemes[sm_iCurrentAggregationType];

			//	Get the index of the next aggregation type to generate.
			if (++sm_iCurrentAggregationType >= m_listAggregationSchemes.Count) {
				sm_iCurrentAggregationType = 0;
			}

			throw new ApplicationException("The demo version supports only one NetFlow V5 router.");
		}

		#region Properties
		public override string Name {
			get {
				return "Version 8";
			}
		}

		public Pair<ushort> Count {
			get { return m_pCount; }
			set { m_pCount = value; }
		}

		public List<AggregationScheme> AggregationSchemes {
			get { return m_listAggregationSchemes; }
		}

		public Pair<IPAddress> SourceIp {
			get { return m_pSourceIp; }
			set { m_pSourceIp = value; }
		}

		public Pair<IPAddress> DestinationIp {
			get { return m_pDestinationIp; }
			set { m_pDestinationIp = value; }
		}

		public Pair<ushort> SourceSnmpInterface {
			get { return m_pSourceSnmpInterface; }
			set { m_pSourceSnmpInterface = value; }
		}

		public Pair<ushort> DestinationSnmpInterface {
			get { return m_pDestinationSnmpInterface; }
			set { m_pDestinationSnmpInterface = value; }
		}

		public Pair<uint> FlowCount {
			get { return m_pFlowCount; }
			set { m_pFlowCount = value; }
		}

		public Pair<uint> PacketCount {
			get { return m_pPacketCount; }
			set { m_pPacketCount = value; }
		}

		public Pair<uint> ByteCount {
			get { return m_pByteCount; }
			set { m_pByteCount = value; }
		}

		public Pair<uint> UptimeStart {
			get { return m_pUptimeStart; }
			set { m_pUptimeStart = value; }
		}

		public Pair<uint> UptimeEnd {
			get { return m_pUptimeEnd; }
			set { m_pUptimeEnd = value; }
		}

		public Pair<ushort> SourcePort {
			get { return m_pSourcePort; }
			set { m_pSourcePort = value; }
		}

		public Pair<ushort> DestinationPort {
			get { return m_pDestinationPort; }
			set { m_pDestinationPort = value; }
		}

		public Pair<byte> Padding1 {
			get { return m_pPadding1; }
			set { m_pPadding1 = value; }
		}

		public Pair<byte> TcpFlags {
			get { return m_pTcpFlags; }
			set { m_pTcpFlags = value; }
		}
		
		public Pair<byte> TcpProtocol {
			get { return m_pTcpProtocol; }
			set { m_pTcpProtocol = value; }
		}
		
		public Pair<byte> IpTos {
			get { return m_pIpTos; }
			set { m_pIpTos = value; }
		}
		
		public Pair<ushort> SourceSystemNumber {
			get { return m_pSourceSystemNumber; }
			set { m_pSourceSystemNumber = value; }
		}
		
		public Pair<ushort> DestinationSystemNumber {
			get { return m_pDestinationSystemNumber; }
			set { m_pDestinationSystemNumber = value; }
		}

		public Pair<byte> SourceMask {
			get { return m_pSourceMask; }
			set { m_pSourceMask = value; }
		}

		public Pair<byte> DestinationMask {
			get { return m_pDestinationMask; }
			set { m_pDestinationMask = value; }
		}

		public Pair<IPAddress> RouterSc {
			get { return m_pRouterSc; }
			set { m_pRouterSc = value; }
		}

		public Pair<byte> MarkedToS {
			get { return m_pMarkedToS; }
			set { m_pMarkedToS = value; }
		}

		public Pair<uint> ExtraPackets {
			get { return m_pExtraPackets; }
			set { m_pExtraPackets = value; }
		}

		public Pair<ushort> Padding2 {
			get { return m_pPadding2; }
			set { m_pPadding2 = value; }
		}

		/// <summary>
		/// Reports the second bound of the start-uptime range as the lowest uptime the simulator
		/// must have reached.
		/// </summary>
		public override uint MinimumUptime {
			get { return m_pUptimeStart.Second; }
		}
		#endregion
	}
}
