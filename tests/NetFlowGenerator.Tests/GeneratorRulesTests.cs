using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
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
	}
}
