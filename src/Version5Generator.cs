/*
 * Builds NetFlow version 5 UDP payloads. GeneratePacket sizes the buffer from the generated record
 * count and fills the 24-byte header from the clock and the simulator's header settings. It then
 * calls CreateFlowRecord once per record, at 48-byte strides. Every record field is drawn through
 * GenerateValue from its own Pair and written at a fixed offset. The simulator's FlowsSeen counter
 * is shared between packets: each packet writes its current value and then advances it by that
 * packet's record count.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using PacketDotNet;

namespace NetFlowGenerator {
	[Serializable]
	public class Version5Generator : FlowGenerator {
		/// <summary>
		/// Written into bytes 0 and 1 of every header.
		/// </summary>
		private const ushort Version = 5;

		//	Version 5 Header
		private Pair<ushort>			m_pCount						= new Pair<ushort>();			//	[2 bytes] Current count of total flows exported

		//	Version 5 Record
		private Pair<IPAddress>			m_pSourceIp						= new Pair<IPAddress>();
		private Pair<IPAddress>			m_pDestinationIp				= new Pair<IPAddress>();
		private Pair<IPAddress>			m_pNextHop						= new Pair<IPAddress>();
		private Pair<ushort>			m_pSourceSnmpInterface			= new Pair<ushort>();
		private Pair<ushort>			m_pDestinationSnmpInterface		= new Pair<ushort>();
		private Pair<uint>				m_pPacketCount					= new Pair<uint>();				//	[4 bytes]
		private Pair<uint>				m_pByteCount					= new Pair<uint>();				//	[4 bytes]
		private Pair<uint>				m_pUptimeStart					= new Pair<uint>();				//	[4 bytes] Either as actual time, as milliseconds since boot or as number of seconds before creation of the packet
		private Pair<uint>				m_pUptimeEnd					= new Pair<uint>();				//	[4 bytes] Either as actual time, as milliseconds since boot or as number of seconds before creation of the packet
		private Pair<ushort>			m_pSourcePort					= new Pair<ushort>();
		private Pair<ushort>			m_pDestinationPort				= new Pair<ushort>();
		/// <summary>
		/// Written at record offset 36 like any other field, from GenerateValue; nothing here
		/// forces it to zero.
		/// </summary>
		private Pair<byte>				m_pPadding1						= new Pair<byte>();				//	[1 byte]	Not used
		private Pair<byte>				m_pTcpFlags						= new Pair<byte>();
		private Pair<byte>				m_pTcpProtocol					= new Pair<byte>();
		private Pair<byte>				m_pIpTos						= new Pair<byte>();
		private Pair<ushort>			m_pSourceSystemNumber			= new Pair<ushort>();
		private Pair<ushort>			m_pDestinationSystemNumber		= new Pair<ushort>();
		private Pair<byte>				m_pSourceMask					= new Pair<byte>();
		private Pair<byte>				m_pDestinationMask				= new Pair<byte>();
		private Pair<ushort>			m_pPadding2						= new Pair<ushort>();			//	[2 bytes]	Not used

		/// <summary>
		/// Every Pair starts as the default instance created by its field initializer.
		/// </summary>
		public Version5Generator() {
		}

		public override UdpPacket GeneratePacket(NetFlowSimulator simulator) {
			ushort iCount = GenerateValue(m_pCount);
			// Header is 24 bytes and each record 48, so 2 records give 24 + 96 = 120 bytes.
			ushort iRecordsSize = (ushort)(24 + 48 * iCount);
			int iStartOfHeader = 0;
			int iStartOfVersion = iStartOfHeader;
			int iStartOfUptime = iStartOfHeader + 4;
			// The sampling field takes bytes 22 and 23, the last two of the header.
			int iStartOfSamplingInterval = iStartOfHeader + 22;
			int iStartOfRecords = iStartOfHeader + 24;

			UdpPacket pUdpPacket = CreateUdpPacket(0, (ushort)simulator.OutputSettings.CollectorEndPoint.Port);
			byte[] bytes = new byte[iRecordsSize];
			GetBytes(Version).CopyTo(bytes, iStartOfVersion);
			// The record count goes at byte 2, right after the version.
			GetBytes(iCount).CopyTo(bytes, iStartOfVersion + 2);

			//	Generate all the flow records
			DateTime dateNow = DateTime.Now;
			double dUptimeMs = dateNow.Subtract(simulator.StartedTime).TotalMilliseconds;
			// Uptimes beyond uint.MaxValue milliseconds stay at that maximum instead of wrapping
			// to a small number.
			uint iUptimeMs = (dUptimeMs > uint.MaxValue) ? uint.MaxValue : (uint)dUptimeMs;
			// The same uptime is handed to every record, so all records in one packet are timed
			// against one instant.
			GetBytes(iUptimeMs).CopyTo(bytes, iStartOfUptime);
			TimeSpan timespanNowSinceEpoch = DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1));
			// Header seconds since 1970 are taken from UTC time, while uptime above is measured
			// from local DateTime.Now. The nanoseconds are those past the whole second written
			// before them: the ticks (100 ns each) past that second, times 100.
			GetBytes(timespanNowSinceEpoch.TotalSeconds).CopyTo(bytes, iStartOfUptime + 4);
			GetBytes((timespanNowSinceEpoch.Ticks % TimeSpan.TicksPerSecond) * 100).CopyTo(bytes, iStartOfUptime + 8);
			// The value is written before the increment: with FlowsSeen at 10 and 3 records, this
			// header carries 10 and the next packet starts at 13.
			GetBytes(simulator.FlowsSeen).CopyTo(bytes, iStartOfUptime + 12);
			simulator.FlowsSeen += iCount;
			// Engine type and engine id fill bytes 20 and 21.
			bytes[iStartOfUptime + 16] = simulator.V5Header.EngineType;
			bytes[iStartOfUptime + 17] = simulator.V5Header.EngineId;
			byte[] bytesSamplingInterval = GetBytes(simulator.V5Header.SamplingInterval);
			// The mode is shifted left by 6 and ORed into the first byte of the interval, so mode
			// 1 adds 0x40 and mode 2 adds 0x80. Interval bits already in that position are merged,
			// not cleared.
			bytesSamplingInterval[0] |= (byte)((simulator.V5Header.SamplingMode) << 6);
			bytesSamplingInterval.CopyTo(bytes, iStartOfSamplingInterval);
			for (ushort i = 0; i < iCount; i++) {
				// Record i starts at 24 + 48 × i. With 3 records they start at 24, 72 and 120, and
				// the last one ends at byte 167 of the 168-byte buffer.
				CreateFlowRecord(bytes, iUptimeMs, iStartOfRecords + (48 * i));
			}

			// The payload is attached only after the header and all records are written.
			pUdpPacket.PayloadData = bytes;
			return pUdpPacket;
		}
		
		/// <summary>
		/// Creates one flow record.
		/// </summary>
		/// <param name="bytes">The byte array to which to write the data.</param>
		/// <param name="recordStart">The index in the byte array at which the flow record starts.</param>
		private void CreateFlowRecord(byte[] bytes, uint uptime, int recordStart) {
			// The three addresses take 4 bytes each, at offsets 0, 4 and 8.
			GenerateValue(m_pSourceIp).CopyTo(bytes, recordStart);
			GenerateValue(m_pDestinationIp).CopyTo(bytes, recordStart + 4);
			GenerateValue(m_pNextHop).CopyTo(bytes, recordStart + 8);
			// The interface indexes take 2 bytes each, at 12 and 14.
			GetBytes(GenerateValue(m_pSourceSnmpInterface)).CopyTo(bytes, recordStart + 12);
			GetBytes(GenerateValue(m_pDestinationSnmpInterface)).CopyTo(bytes, recordStart + 14);
			// Packet and byte counts take 4 bytes each, at 16 and 20.
			GetBytes(GenerateValue(m_pPacketCount)).CopyTo(bytes, recordStart + 16);
			GetBytes(GenerateValue(m_pByteCount)).CopyTo(bytes, recordStart + 20);
			uint iUptimeStart, iUptimeEnd;
			// Both pairs and the packet uptime go in together, and the start and end come back
			// together for offsets 24 and 28.
			GenerateFlowLifetime(m_pUptimeStart, m_pUptimeEnd, uptime, out iUptimeStart, out iUptimeEnd);
			GetBytes(iUptimeStart).CopyTo(bytes, recordStart + 24);
			GetBytes(iUptimeEnd).CopyTo(bytes, recordStart + 28);
			// Ports take 2 bytes each, at 32 and 34.
			GetBytes(GenerateValue(m_pSourcePort)).CopyTo(bytes, recordStart + 32);
			GetBytes(GenerateValue(m_pDestinationPort)).CopyTo(bytes, recordStart + 34);
			// Offsets 36 to 39 hold single bytes: padding, TCP flags, protocol and ToS.
			bytes[recordStart + 36] = GenerateValue(m_pPadding1);
			bytes[recordStart + 37] = GenerateValue(m_pTcpFlags);
			bytes[recordStart + 38] = GenerateValue(m_pTcpProtocol);
			bytes[recordStart + 39] = GenerateValue(m_pIpTos);
			// AS numbers go at 40 and 42 and masks at 44 and 45. The 2-byte padding at 46 ends the
			// record exactly at its 48-byte size.
			GetBytes(GenerateValue(m_pSourceSystemNumber)).CopyTo(bytes, recordStart + 40);
			GetBytes(GenerateValue(m_pDestinationSystemNumber)).CopyTo(bytes, recordStart + 42);
			bytes[recordStart + 44] = GenerateValue(m_pSourceMask);
			bytes[recordStart + 45] = GenerateValue(m_pDestinationMask);
			GetBytes(GenerateValue(m_pPadding2)).CopyTo(bytes, recordStart + 46);
		}

		#region Properties
		public override string Name {
			get {
				return "Version 5";
			}
		}

		/// <summary>
		/// Setters replace the whole Pair. GeneratePacket and CreateFlowRecord read the fields on
		/// every call, so a new pair takes effect from the next packet.
		/// </summary>
		public Pair<ushort> Count {
			get { return m_pCount; }
			set { m_pCount = value; }
		}

		public Pair<IPAddress> SourceIp {
			get { return m_pSourceIp; }
			set { m_pSourceIp = value; }
		}

		public Pair<IPAddress> DestinationIp {
			get { return m_pDestinationIp; }
			set { m_pDestinationIp = value; }
		}

		public Pair<IPAddress> NextHop {
			get { return m_pNextHop; }
			set { m_pNextHop = value; }
		}

		public Pair<ushort> SourceSnmpInterface {
			get { return m_pSourceSnmpInterface; }
			set { m_pSourceSnmpInterface = value; }
		}

		public Pair<ushort> DestinationSnmpInterface {
			get { return m_pDestinationSnmpInterface; }
			set { m_pDestinationSnmpInterface = value; }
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

		public Pair<ushort> Padding2 {
			get { return m_pPadding2; }
			set { m_pPadding2 = value; }
		}

		/// <summary>
		/// Reports the Second value of the start-uptime pair.
		/// </summary>
		public override uint MinimumUptime {
			get { return m_pUptimeStart.Second; }
		}
		#endregion
	}
}
