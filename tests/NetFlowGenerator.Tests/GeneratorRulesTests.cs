using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using NetFlowGenerator.Version8;
using Xunit;

namespace NetFlowGenerator.Tests {
	public class GeneratorRulesTests {
		private static HashSet<string> Draws(Func<object> draw) {
			HashSet<string> seen = new HashSet<string>();
			for (int i = 0; i < 400; i++) {
				seen.Add(draw().ToString());
			}
			return seen;
		}

		[Fact]
		public void GenerateValueDrawsFromFirstToSecondBothIncluded() {
			Version5Generator generator = new Version5Generator();
			Assert.Equal(new[] { "5", "6" }, Draws(() => generator.GenerateValue(TestLink.Range<byte>(5, 6))).OrderBy(s => s));
			Assert.Equal(new[] { "4294967294", "4294967295" }, Draws(() => generator.GenerateValue(TestLink.Range(uint.MaxValue - 1, uint.MaxValue))).OrderBy(s => s));
			Pair<IPAddress> acrossOctet = TestLink.Range(IPAddress.Parse("10.0.0.255"), IPAddress.Parse("10.0.1.0"));
			Assert.Equal(new[] { "10.0.0.255", "10.0.1.0" }, Draws(() => new IPAddress(generator.GenerateValue(acrossOctet))).OrderBy(s => s));
		}

		[Fact]
		public void EveryThreadDrawsItsOwnValues() {
			Version5Generator generator = new Version5Generator();
			Pair<uint> range = TestLink.Range(1u, uint.MaxValue);
			int[] distinct = new int[4];
			Thread[] threads = Enumerable.Range(0, 4).Select(t => new Thread(() => {
				uint[] values = new uint[200000];
				for (int i = 0; i < values.Length; i++) {
					values[i] = generator.GenerateValue(range);
				}
				distinct[t] = values.Skip(values.Length - 1000).Distinct().Count();
			})).ToArray();
			foreach (Thread thread in threads) {
				thread.Start();
			}
			foreach (Thread thread in threads) {
				thread.Join();
			}
			Assert.All(distinct, d => Assert.True(d > 990));
		}

		[Fact]
		public void FlowLifetimeStartsNoEarlierThanZeroAndEndsNoLaterThanUptime() {
			Version5Generator generator = new Version5Generator();
			uint start, end;
			generator.GenerateFlowLifetime(TestLink.Range(1200u, 1200u), TestLink.Range(300u, 300u), 5000, out start, out end);
			Assert.Equal(new[] { 3800u, 4100u }, new[] { start, end });
			generator.GenerateFlowLifetime(TestLink.Range(6000u, 6000u), TestLink.Range(300u, 300u), 5000, out start, out end);
			Assert.Equal(new[] { 0u, 300u }, new[] { start, end });
			generator.GenerateFlowLifetime(TestLink.Range(100u, 100u), TestLink.Range(uint.MaxValue, uint.MaxValue), 5000, out start, out end);
			Assert.Equal(new[] { 4900u, 5000u }, new[] { start, end });
		}

		[Fact]
		public void EveryVersion8SchemeWritesEachByteOfItsRecord() {
			Version8Generator generator = new Version8Generator();
			generator.SourceIp = TestLink.Range(IPAddress.Parse("10.0.0.1"), IPAddress.Parse("10.0.0.1"));
			generator.DestinationIp = TestLink.Range(IPAddress.Parse("10.0.0.2"), IPAddress.Parse("10.0.0.2"));
			generator.RouterSc = TestLink.Range(IPAddress.Parse("10.0.0.3"), IPAddress.Parse("10.0.0.3"));
			generator.SourceSystemNumber = TestLink.Range<ushort>(0x0102, 0x0102);
			generator.DestinationSystemNumber = TestLink.Range<ushort>(0x0304, 0x0304);
			generator.SourceSnmpInterface = TestLink.Range<ushort>(0x0506, 0x0506);
			generator.DestinationSnmpInterface = TestLink.Range<ushort>(0x0708, 0x0708);
			// No value drawn holds a 0xFF byte, so one left in the buffer was never written.
			Func<AggregationScheme, byte[]> record = scheme => {
				byte[] bytes = Enumerable.Repeat((byte)0xFF, scheme.Size).ToArray();
				scheme.CreateRecord(generator, bytes, 5000, 0);
				return bytes;
			};
			IEnumerable<AggregationScheme> schemes = typeof(AggregationScheme).GetFields(BindingFlags.Public | BindingFlags.Static).Select(field => (AggregationScheme)field.GetValue(null));

			Assert.Equal(14, schemes.Count());
			Assert.Empty(schemes.Where(scheme => record(scheme).Contains((byte)0xFF)).Select(scheme => scheme.AggregationMethod));
			byte[] systemNumbersAndInterfaces = { 1, 2, 3, 4, 5, 6, 7, 8 };
			Assert.Equal(systemNumbersAndInterfaces, record(AggregationScheme.RouterAS).Skip(20));
			Assert.Equal(systemNumbersAndInterfaces, record(AggregationScheme.TosAS).Skip(20).Take(8));
			Assert.Equal(systemNumbersAndInterfaces, record(AggregationScheme.RouterPrefix).Skip(32));
			Assert.Equal(new byte[] { 1, 2, 5, 6 }, record(AggregationScheme.RouterSrcPrefix).Skip(26).Take(4));
			Assert.Equal(new byte[] { 3, 4, 7, 8 }, record(AggregationScheme.RouterDstPrefix).Skip(26).Take(4));
		}

		[Fact]
		public void Version8GeneratorsOnOneThreadEachKeepWithinTheirSchemes() {
			Version8Generator three = new Version8Generator(), one = new Version8Generator();
			three.AggregationSchemes.AddRange(new[] { AggregationScheme.RouterAS, AggregationScheme.TosAS, AggregationScheme.FullFlow });
			one.AggregationSchemes.Add(AggregationScheme.RouterAS);
			List<Exception> thrown = new List<Exception>();
			Thread thread = new Thread(() => {
				foreach (Version8Generator generator in new[] { three, three, one }) {
					thrown.Add(Record.Exception(() => generator.GeneratePacket(null)));
				}
			});
			thread.Start();
			thread.Join();

			// Each packet gets as far as the demo check.
			Assert.All(thrown, exception => Assert.IsType<ApplicationException>(exception));
		}
	}
}
