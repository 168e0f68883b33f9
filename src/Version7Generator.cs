/*
 * Holds the settings for NetFlow version 7 records, one Pair per header or record field, each
 * exposed through a read-write property. Every field starts as a fresh Pair, so it is non-null
 * unless a setter assigns null. GeneratePacket throws on every call, so this generator builds no
 * packets. Outside code reads its settings only through the properties, MinimumUptime and Name.
 */
using System;
using System.Net;
using System.Net.Sockets;

using PacketDotNet;

namespace NetFlowGenerator
{
	/// <summary>
	/// Generates NetFlow version 7 packets.
	/// For a description of version 7 packets, see
	/// http://www.cisco.com/warp/public/cc/pd/iosw/ioft/neflct/tech/napps_wp.htm
	/// </summary>
	public class Version7Generator : FlowGenerator
	{
		#region members
		/// <summary>
		/// Protocol version number for this generator. No member shown here reads it.
		/// </summary>
		private const ushort	Version		= 7;

		// fields in the header
		private Pair<ushort>	m_pCount			= new Pair<ushort>();

		// fields in the datagram
		private Pair<System.Net.IPAddress>	m_pSourceIp				= new Pair<System.Net.IPAddress>();
		private Pair<System.Net.IPAddress>	m_pDestinationIp		= new Pair<System.Net.IPAddress>();
		private Pair<System.Net.IPAddress>	m_pNextHop				= new Pair<System.Net.IPAddress>();
		private Pair<ushort>	m_pSourceSnmpInterface			= new Pair<ushort>();
		private Pair<ushort>	m_pDestinationSnmpInterface		= new Pair<ushort>();
		private Pair<uint>		m_pPacketCount					= new Pair<uint>();
		private Pair<uint>		m_pByteCount					= new Pair<uint>();
		private Pair<uint>		m_pUptimeStart					= new Pair<uint>();
		private Pair<uint>		m_pUptimeEnd					= new Pair<uint>();
		private Pair<ushort>	m_pSourcePort					= new Pair<ushort>();
		private Pair<ushort>	m_pDestinationPort				= new Pair<ushort>();
		/// <summary>
		/// Like every other field, this is initialised to a new Pair, so a getter returns a usable
		/// object before any setter runs.
		/// </summary>
		private Pair<byte>		m_pPadding1						= new Pair<byte>();	// Unused pad; must be zero
		private Pair<byte>		m_pTcpFlags						= new Pair<byte>();	// Cumulative OR of TCP flags
		private Pair<byte>		m_pTcpProtocol					= new Pair<byte>();	// IP protocol, so 06 for TCP
		private Pair<byte>		m_pIpTos						= new Pair<byte>();	// IP type of service (ToS)
		private Pair<ushort>	m_pSourceSystemNumber			= new Pair<ushort>();	// source peer/origin Autonomous System (AS)
		private Pair<ushort>	m_pDestinationSystemNumber		= new Pair<ushort>();	// destination peer/origin Autonomous System
		private Pair<byte>		m_pSourceMask					= new Pair<byte>();	// source route's mask bits
		private Pair<byte>		m_pDestinationMask				= new Pair<byte>();	// destination route's mask bits
		private Pair<ushort>	m_pFlags						= new Pair<ushort>();	// Flags indicating, among other things, which flows are invalid
		private Pair<System.Net.IPAddress>	m_pRouterSc				= new Pair<System.Net.IPAddress>();	// IP address of the router that is bypassed by the Catalyst 5000 series switch.
																	// This is the same address the router uses when it sends NetFlow export packets.
																	// Only the first 2 bytes are used, so the last 2 bytes must be zero.
		#endregion members

		#region constructor
		public Version7Generator()
		{
		}
		#endregion constructor

		#region GeneratePacket
		/// <summary>
		/// Throws ApplicationException for every simulator argument, so any caller that picks this
		/// generator gets an exception instead of a UDP packet.
		/// </summary>
		public override UdpPacket GeneratePacket(NetFlowSimulator simulator)
		{
			throw new ApplicationException("The demo version supports only one NetFlow V5 router.");
		}
		#endregion GeneratePacket

		#region read-only properties
		/// <summary>
		/// Fixed display label that tells this generator apart from those for other NetFlow
		/// versions.
		/// </summary>
		public override string Name
		{
			get
			{
				return "Version 7";
			}
		}
		#endregion read-only properties

		#region read-write properties
		public Pair<ushort> Count
		{
			get
			{
				return m_pCount;
			}
			// Setters swap in a whole new Pair object. Code still holding the old Pair from an
			// earlier get will not see values set on the new one.
			set
			{
				m_pCount = value;
			}
		}

		public Pair<System.Net.IPAddress> SourceIp
		{
			get
			{
				return m_pSourceIp;
			}
			set
			{
				m_pSourceIp = value;
			}
		}

		public Pair<System.Net.IPAddress> DestinationIp
		{
			get
			{
				return m_pDestinationIp;
			}
			set
			{
				m_pDestinationIp = value;
			}
		}

		public Pair<System.Net.IPAddress> NextHop
		{
			get
			{
				return m_pNextHop;
			}
			set
			{
				m_pNextHop = value;
			}
		}

		public Pair<ushort> SourceSnmpInterface
		{
			get
			{
				return m_pSourceSnmpInterface;
			}
			set
			{
				m_pSourceSnmpInterface = value;
			}
		}

		public Pair<ushort> DestinationSnmpInterface
		{
			get
			{
				return m_pDestinationSnmpInterface;
			}
			set
			{
				m_pDestinationSnmpInterface = value;
			}
		}

		public Pair<uint> PacketCount
		{
			get
			{
				return m_pPacketCount;
			}
			set
			{
				m_pPacketCount = value;
			}
		}

		public Pair<uint> ByteCount
		{
			get
			{
				return m_pByteCount;
			}
			set
			{
				m_pByteCount = value;
			}
		}

		public Pair<uint> UptimeStart
		{
			get
			{
				return m_pUptimeStart;
			}
			set
			{
				m_pUptimeStart = value;
			}
		}

		public Pair<uint> UptimeEnd
		{
			get
			{
				return m_pUptimeEnd;
			}
			set
			{
				m_pUptimeEnd = value;
			}
		}

		public Pair<ushort> SourcePort
		{
			get
			{
				return m_pSourcePort;
			}
			set
			{
				m_pSourcePort = value;
			}
		}

		public Pair<ushort> DestinationPort
		{
			get
			{
				return m_pDestinationPort;
			}
			set
			{
				m_pDestinationPort = value;
			}
		}

		public Pair<byte> Padding1
		{
			get
			{
				return m_pPadding1;
			}
			set
			{
				m_pPadding1 = value;
			}
		}

		public Pair<byte> TcpFlags
		{
			get
			{
				return m_pTcpFlags;
			}
			set
			{
				m_pTcpFlags = value;
			}
		}
		
		/// <summary>
		/// Despite the name, this holds any IP protocol number, for example 6 for TCP or 17 for
		/// UDP.
		/// </summary>
		public Pair<byte> TcpProtocol
		{
			get
			{
				return m_pTcpProtocol;
			}
			set
			{
				m_pTcpProtocol = value;
			}
		}

		public Pair<byte> IpTos
		{
			get
			{
				return m_pIpTos;
			}
			set
			{
				m_pIpTos = value;
			}
		}

		public Pair<ushort> SourceSystemNumber
		{
			get
			{
				return m_pSourceSystemNumber;
			}
			set
			{
				m_pSourceSystemNumber = value;
			}
		}

		public Pair<ushort> DestinationSystemNumber
		{
			get
			{
				return m_pDestinationSystemNumber;
			}
			set
			{
				m_pDestinationSystemNumber = value;
			}
		}

		public Pair<byte> SourceMask
		{
			get
			{
				return m_pSourceMask;
			}
			set
			{
				m_pSourceMask = value;
			}
		}

		public Pair<byte> DestinationMask
		{
			get
			{
				return m_pDestinationMask;
			}
			set
			{
				m_pDestinationMask = value;
			}
		}

		public Pair<ushort> Flags
		{
			get
			{
				return m_pFlags;
			}
			set
			{
				m_pFlags = value;
			}
		}

		/// <summary>
		/// Because only the first two bytes are used, any address stored here should have zeros in
		/// its last two octets.
		/// </summary>
		public Pair<System.Net.IPAddress> RouterSc
		{
			get
			{
				return m_pRouterSc;
			}
			set
			{
				m_pRouterSc = value;
			}
		}
		#endregion read-write properties

		#region read-only properties used for generating flow header
		/// <summary>
		/// Returns the Second member of the UptimeStart pair. A later setter on UptimeStart changes
		/// what this returns, since the value is read on every get.
		/// </summary>
		public override uint MinimumUptime
		{
			get
			{
				return m_pUptimeStart.Second;
			}
		}

		#endregion read-only properties used for generating flow header
	}
}
