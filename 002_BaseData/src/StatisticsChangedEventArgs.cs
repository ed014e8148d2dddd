/*
 * Event data that names which StatisticItem changed. It carries no value, so a handler reads the
 * counter back from the sending collection.
 */
using System;

namespace BaseData
{
	/// <summary>
	/// EventArgs for statistics changed event.
	/// </summary>
	public class StatisticsChangedEventArgs : EventArgs
	{
		#region Private
		private StatisticItem statistic;
		#endregion

		/// <summary>
		/// The changed statistic.
		/// </summary>
		public StatisticItem Statistic
		{
			get { return statistic; }
			// Every handler of one raise receives this same instance, so a value set here reaches
			// the handlers that run later.
			set { statistic = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:StatisticsChangedEventArgs"/> class.
		/// </summary>
		/// <param name="statistic">Changed statistic.</param>
		public StatisticsChangedEventArgs(StatisticItem statistic)
		{
			Statistic = statistic;
		}
	}
}
