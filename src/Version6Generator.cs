/*
 * Holds the settings of the generator named "Version 6": one Pair per flow record field, covering
 * counts, source, destination and next-hop addresses, SNMP interfaces, packet and byte counts,
 * uptimes, ports, padding, TCP flags and protocol, type of service, system numbers and masks. Each
 * Pair is created when the generator is built and can be read or replaced through a matching
 * get/set property. GeneratePacket always throws an ApplicationException, so this class yields no
 * packets, and MinimumUptime takes its value from the UptimeStart pair.
 */
namespace NetFlowGenerator
{
	using System;
	using System.Net;
	using NetFlowGenerator.Net;

	public class Version6Generator
		: FlowGenerator
	{
		const UInt16 Version = 6;

		/// <summary>
		/// Each field is filled by its own initializer before the empty constructor runs, so a new
		/// generator already holds one Pair per field; the properties hand these objects out and
		/// the setters replace them.
		/// </summary>
		Pair<UInt16> m_pCount = new Pair<UInt16>();
		Pair<IPAddress> m_pSourceIp = new Pair<IPAddress>();
		Pair<IPAddress> m_pDestinationIp = new Pair<IPAddress>();
		Pair<IPAddress> m_pNextHop = new Pair<IPAddress>();
		Pair<UInt16> m_pSourceSnmpInterface = new Pair<UInt16>();
		Pair<UInt16> m_pDestinationSnmpInterface = new Pair<UInt16>();
		Pair<UInt32> m_pPacketCount = new Pair<UInt32>();
		Pair<UInt32> m_pByteCount = new Pair<UInt32>();
		Pair<UInt32> m_pUptimeStart = new Pair<UInt32>();
		Pair<UInt32> m_pUptimeEnd = new Pair<UInt32>();
		Pair<UInt16> m_pSourcePort = new Pair<UInt16>();
		Pair<UInt16> m_pDestinationPort = new Pair<UInt16>();
		Pair<Byte>	 m_pPadding1 = new Pair<Byte>();
		Pair<Byte>	 m_pTcpFlags = new Pair<Byte>();
		Pair<Byte>	 m_pTcpProtocol = new Pair<Byte>();
		Pair<Byte>	 m_pIpTos = new Pair<Byte>();
		Pair<UInt16> m_pSourceSystemNumber = new Pair<UInt16>();
		Pair<UInt16> m_pDestinationSystemNumber = new Pair<UInt16>();
		Pair<Byte>	 m_pSourceMask = new Pair<Byte>();
		Pair<Byte>   m_pDestinationMask = new Pair<Byte>();
		Pair<UInt64> m_pPadding2 = new Pair<UInt64>();

		public Version6Generator()
		{ }

		/// <summary>
		/// Name is a fixed string, the same for every instance.
		/// </summary>
		public override String Name
		{
			get
			{
				return "Version 6";
			}
		}

		/// <summary>
		/// Always throws an ApplicationException with a fixed message, whatever simulator is
		/// passed, so a caller asking this generator for a packet must expect that exception.
		/// </summary>
		public override PacketDotNet.UdpPacket GeneratePacket(NetFlowSimulator simulator)
		{
			throw new ApplicationException("The demo version supports only one NetFlow V5 router.");
		}

		public Pair<UInt16> Count
		{
			get
			{
				return this.m_pCount;
			}
			// The setter stores the given Pair as is, with no check, so a null value is kept and
			// the getter then returns null.
			set
			{
				this.m_pCount = value;
			}
		}

		public Pair<IPAddress> SourceIp
		{
			get
			{
				return this.m_pSourceIp;
			}
			set
			{
				this.m_pSourceIp = value;
			}
		}

		public Pair<IPAddress> DestinationIp
		{
			get
			{
				return this.m_pDestinationIp;
			}
			set
			{
				this.m_pDestinationIp = value;
			}
		}

		public Pair<IPAddress> NextHop
		{
			get
			{
				return this.m_pNextHop;
			}
			set
			{
				this.m_pNextHop = value;
			}
		}

		public Pair<UInt16> SourceSnmpInterface
		{
			get
			{
				return this.m_pSourceSnmpInterface;
			}
			set
			{
				this.m_pSourceSnmpInterface = value;
			}
		}

		public Pair<UInt16> DestinationSnmpInterface
		{
			get
			{
				return this.m_pDestinationSnmpInterface;
			}
			set
			{
				this.m_pDestinationSnmpInterface = value;
			}
		}

		public Pair<UInt32> PacketCount
		{
			get
			{
				return this.m_pPacketCount;
			}
			set
			{
				this.m_pPacketCount = value;
			}
		}

		public Pair<UInt32> ByteCount
		{
			get
			{
				return this.m_pByteCount;
			}
			set
			{
				this.m_pByteCount = value;
			}
		}

		public Pair<UInt32> UptimeStart
		{
			get
			{
				return this.m_pUptimeStart;
			}
			set
			{
				this.m_pUptimeStart = value;
			}
		}

		public Pair<UInt32> UptimeEnd
		{
			get
			{
				return this.m_pUptimeEnd;
			}
			set
			{
				this.m_pUptimeEnd = value;
			}
		}

		public Pair<UInt16> SourcePort
		{
			get
			{
				return this.m_pSourcePort;
			}
			set
			{
				this.m_pSourcePort = value;
			}
		}

		public Pair<UInt16> DestinationPort
		{
			get
			{
				return this.m_pDestinationPort;
			}
			set
			{
				this.m_pDestinationPort = value;
			}
		}

		public Pair<Byte> Padding1
		{
			get
			{
				return this.m_pPadding1;
			}
			set
			{
				this.m_pPadding1 = value;
			}
		}
		
		public Pair<Byte> TcpFlags
		{
			get
			{
				return this.m_pTcpFlags;
			}
			set
			{
				this.m_pTcpFlags = value;
			}
		}

		public Pair<Byte> TcpProtocol
		{
			get
			{
				return this.m_pTcpProtocol;
			}
			set
			{
				this.m_pTcpProtocol = value;
			}
		}

		public Pair<Byte> IpTos
		{
			get
			{
				return this.m_pIpTos;
			}
			set
			{
				this.m_pIpTos = value;
			}
		}

		public Pair<UInt16> SourceSystemNumber
		{
			get
			{
				return this.m_pSourceSystemNumber;
			}
			set
			{
				this.m_pSourceSystemNumber = value;
			}
		}

		public Pair<UInt16> DestinationSystemNumber
		{
			get
			{
				return this.m_pDestinationSystemNumber;
			}
			set
			{
				this.m_pDestinationSystemNumber = value;
			}
		}

		public Pair<Byte> SourceMask
		{
			get
			{
				return this.m_pSourceMask;
			}
			set
			{
				this.m_pSourceMask = value;
			}
		}

		public Pair<Byte> DestinationMask
		{
			get
			{
				return this.m_pDestinationMask;
			}
			set
			{
				this.m_pDestinationMask = value;
			}
		}

		public Pair<UInt64> Padding2
		{
			get
			{
				return this.m_pPadding2;
			}
			set
			{
				this.m_pPadding2 = value;
			}
		}
		
		
		/// <summary>
		/// Overrides the base minimum with the Second value of the UptimeStart pair; no other
		/// member, UptimeEnd included, affects it, so replacing UptimeStart through its setter
		/// changes what this returns.
		/// </summary>
		public override uint MinimumUptime
		{
			get
			{
				return m_pUptimeStart.Second;
			}
		}
	}
}
