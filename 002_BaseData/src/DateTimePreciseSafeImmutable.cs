/*
 * Holds one snapshot of four time values: an observed DateTime, a base DateTime, the counter ticks
 * read with them and the counter's frequency. Every field is readonly and assigned only in the
 * constructor, so an instance never changes after creation. Any holder of a reference therefore
 * reads four values from the same capture.
 */
using System;

namespace BaseData
{
	/// <summary>
	/// An immutable class that encapsulates a snapshot of
	/// high-precision time values.
	/// </summary>
	internal sealed class DateTimePreciseSafeImmutable
	{
		/// <summary>
		/// The observed date and time of the snapshot.
		/// </summary>
		internal readonly DateTime observedDateTime;

		/// <summary>
		/// The base date and time of the snapshot.
		/// </summary>
		internal readonly DateTime baseDateTime;

		/// <summary>
		/// The tick counter value observed for the snapshot.
		/// </summary>
		internal readonly long observedTicks;

		/// <summary>
		/// The frequency of the high-precision tick counter.
		/// </summary>
		internal readonly long stopWatchFrequency;

		/// <summary>
		/// Instantiates a new instance of the <c>DateTimePreciseSafeImmutable</c>
		/// class.
		/// </summary>
		/// <param name="observedDateTime">Stored in the readonly member of the same name.</param>
		/// <param name="baseDateTime">Stored in the readonly member of the same name.</param>
		/// <param name="observedTicks">Stored in the readonly member of the same name.</param>
		/// <param name="stopWatchFrequency">Stored in the readonly member of the same name.</param>
		internal DateTimePreciseSafeImmutable(DateTime observedDateTime, DateTime baseDateTime, long observedTicks,
                                              long stopWatchFrequency)
		{
			this.observedDateTime = observedDateTime;
			this.baseDateTime = baseDateTime;
			this.observedTicks = observedTicks;
			// The frequency is counter ticks per second, so a tick difference divided by it gives
			// seconds; 5,000,000 ticks at 10,000,000 per second is 0.5 s.
			this.stopWatchFrequency = stopWatchFrequency;
		}
	}
}
