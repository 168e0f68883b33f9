using System;
using System.Net;
using System.Numerics;
using PacketDotNet;

namespace NetFlowGenerator {
	/// <summary>
	/// The base of the version generators: draws field values from their ranges and writes them in
	/// network byte order. One generator is shared by every router of its version, each running on
	/// its own thread, so every thread draws from a Random of its own.
	/// </summary>
	[Serializable]
	public abstract class FlowGenerator {
		[ThreadStatic]
		private static Random sm_rRandom;

		protected FlowGenerator() {
		}

		public abstract string Name {
			get;
		}

		/// <summary>
		/// The smallest uptime, in milliseconds, that the simulator must have reached before its
		/// first packet.
		/// </summary>
		public abstract uint MinimumUptime {
			get;
		}

		public abstract UdpPacket GeneratePacket(NetFlowSimulator simulator);

		#region Drawing values
		private static Random Random {
			get {
				if (sm_rRandom == null) {
					sm_rRandom = new Random(Guid.NewGuid().GetHashCode());
				}
				return sm_rRandom;
			}
		}

		/// <summary>
		/// A value drawn uniformly from low to high, both included.
		/// </summary>
		private static BigInteger Draw(BigInteger low, BigInteger high) {
			BigInteger span = high - low + 1;
			// Eight bytes more than the span needs keep the bias of the modulo below 2^-64.
			byte[] random = new byte[span.ToByteArray().Length + 8];
			Random.NextBytes(random);
			random[random.Length - 1] = 0;
			return low + new BigInteger(random) % span;
		}

		/// <summary>
		/// Reads big-endian bytes as an unsigned number.
		/// </summary>
		private static BigInteger ToNumber(byte[] bigEndian) {
			byte[] littleEndian = new byte[bigEndian.Length + 1];
			for (int i = 0; i < bigEndian.Length; i++) {
				littleEndian[i] = bigEndian[bigEndian.Length - 1 - i];
			}
			return new BigInteger(littleEndian);
		}

		/// <summary>
		/// Writes an unsigned number as big-endian bytes of the given length.
		/// </summary>
		private static byte[] ToBytes(BigInteger number, int length) {
			byte[] littleEndian = number.ToByteArray();
			byte[] bigEndian = new byte[length];
			for (int i = 0; i < length && i < littleEndian.Length; i++) {
				bigEndian[length - 1 - i] = littleEndian[i];
			}
			return bigEndian;
		}

		public byte GenerateValue(Pair<byte> range) {
			return (byte)GenerateValue(range.First, range.Second);
		}

		public ushort GenerateValue(Pair<ushort> range) {
			return (ushort)GenerateValue(range.First, range.Second);
		}

		public uint GenerateValue(Pair<uint> range) {
			return (uint)GenerateValue(range.First, range.Second);
		}

		/// <summary>
		/// The address's bytes, in network order.
		/// </summary>
		public byte[] GenerateValue(Pair<IPAddress> range) {
			return GenerateValue(range.First, range.Second);
		}

		public ulong GenerateValue(ulong low, ulong high) {
			return (ulong)Draw(low, high);
		}

		/// <summary>
		/// An IPv4 or IPv6 address between low and high, as its bytes in network order.
		/// </summary>
		public byte[] GenerateValue(IPAddress low, IPAddress high) {
			return GenerateValue(low.GetAddressBytes(), high.GetAddressBytes());
		}

		/// <summary>
		/// A MAC address (or any big-endian number) between low and high, as many bytes as low.
		/// </summary>
		public byte[] GenerateValue(byte[] low, byte[] high) {
			return ToBytes(Draw(ToNumber(low), ToNumber(high)), low.Length);
		}

		/// <summary>
		/// The flow started a drawn age before uptime (at 0 when the age is larger than uptime),
		/// and lasted a drawn duration, ending no later than uptime.
		/// </summary>
		public void GenerateFlowLifetime(Pair<uint> startRange, Pair<uint> endRange, uint uptime, out uint start, out uint end) {
			uint age = GenerateValue(startRange);
			start = (age > uptime) ? 0 : uptime - age;
			ulong last = (ulong)start + GenerateValue(endRange);
			end = (last > uptime) ? uptime : (uint)last;
		}
		#endregion

		#region Writing values
		public static byte[] GetBytes(ushort value) {
			return new byte[] { (byte)(value >> 8), (byte)value };
		}

		public static byte[] GetBytes(uint value) {
			return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
		}

		/// <summary>
		/// The whole part, as a 32-bit field.
		/// </summary>
		public static byte[] GetBytes(double value) {
			return GetBytes((uint)value);
		}

		/// <summary>
		/// The low 32 bits: the version 5 header keeps its flow sequence in a 32-bit field.
		/// </summary>
		public static byte[] GetBytes(ulong value) {
			return GetBytes((uint)value);
		}

		protected UdpPacket CreateUdpPacket(ushort sourcePort, ushort destinationPort) {
			return new UdpPacket(sourcePort, destinationPort);
		}
		#endregion
	}
}
