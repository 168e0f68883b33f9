/*
 * Defines the abstract base for Version 8 aggregation schemes and keeps one shared instance of
 * each of the fourteen schemes in static readonly fields. A scheme writes its record into a byte
 * array at a given offset through CreateRecord and states its AggregationMethod and its record
 * Size.
 */
namespace NetFlowGenerator.Version8
{
	using System;

	public abstract class AggregationScheme
	{
		public static readonly AggregationScheme RouterAS = new RouterAS();
		public static readonly AggregationScheme RouterProtoPort = new RouterProtoPort();
		public static readonly AggregationScheme RouterSrcPrefix = new RouterSrcPrefix();
		public static readonly AggregationScheme RouterDstPrefix = new RouterDstPrefix();
		public static readonly AggregationScheme RouterPrefix = new RouterPrefix();
		public static readonly AggregationScheme DestOnly = new DestOnly();
		public static readonly AggregationScheme SrcDst = new SrcDst();
		public static readonly AggregationScheme FullFlow = new FullFlow();
		public static readonly AggregationScheme TosAS = new TosAS();
		public static readonly AggregationScheme TosProtoPort = new TosProtoPort();
		public static readonly AggregationScheme TosSrcPrefix = new TosSrcPrefix();
		public static readonly AggregationScheme TosDstPrefix = new TosDstPrefix();
		public static readonly AggregationScheme TosPrefix = new TosPrefix();
		public static readonly AggregationScheme PrePortProtocol = new PrePortProtocol();

		/// <summary>
		/// Protected, so only derived classes create instances.
		/// </summary>
		protected AggregationScheme()
		{ }

		public abstract void CreateRecord(Version8Generator generator, byte[] bytes, UInt32 uptime, Int32 recordStart);
		
		/// <summary>
		/// Asks the generator's GenerateFlowLifetime for a start and an end, from its UptimeStart
		/// and UptimeEnd settings and the given uptime, then copies the bytes
		/// FlowGenerator.GetBytes returns for each into bytes at the two offsets; the array must
		/// have room past both offsets or CopyTo throws.
		/// </summary>
		protected virtual void SetUptimeFields(Version8Generator generator, byte[] bytes, UInt32 uptime, Int32 startUptimeStart, Int32 endUptimeStart)
		{
			UInt32 start, end;

			generator.GenerateFlowLifetime(generator.UptimeStart, generator.UptimeEnd, uptime, out start, out end);

			FlowGenerator.GetBytes(start).CopyTo(bytes, startUptimeStart);
			FlowGenerator.GetBytes(end).CopyTo(bytes, endUptimeStart);
		}

		public abstract AggregationMethod AggregationMethod
		{
			get;
		}
		public abstract UInt16 Size
		{
			get;
		}
	}
}
