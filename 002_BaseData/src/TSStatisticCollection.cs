/*
 * Keeps nine UInt32 counters, each addressed by casting a StatisticItem to its int index.
 * IncrementStatistic, SetStatistic and Clear each write one slot and then raise StatisticsChanged
 * naming that item, so handlers read the new value back with GetStatistic. Reset walks every slot
 * through Clear. Clone copies the counter values into a new collection that has no subscribers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace BaseData
{
	/// <summary>
	/// Collection that holds statistics of the slave service.
	/// </summary>
	/// <remarks>
	/// The collection implements <see cref="ICloneable"/> interface so collection instances
	/// can be easy copied.
	/// </remarks>
	public class TSStatisticCollection : BaseData.ListCollection<UInt32>, ICloneable
	{
		#region Private
		/// <summary>
		/// Backing delegate for StatisticsChanged. It stays null until a handler subscribes, which
		/// is why every raise checks it first.
		/// </summary>
		private EventHandler<StatisticsChangedEventArgs> statisticsChanged;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TSStatisticCollection"/> class.
		/// </summary>
		public TSStatisticCollection()
			: base(new uint[9])
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TSStatisticCollection"/> class.
		/// </summary>
		/// <param name="obj"><see cref="TSStatisticCollection"/> object to be copied.</param>
		protected TSStatisticCollection(TSStatisticCollection obj)
			: base(obj)
		{
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Increments the specified statistic item.
		/// </summary>
		/// <param name="statistic">Statistic to increment.</param>
		public void IncrementStatistic(StatisticItem statistic)
		{
			// UInt32 arithmetic is unchecked by default in C#, so a counter at 4294967295 wraps to
			// 0 and still raises the event.
			this[(int)statistic]++;
			if (statisticsChanged != null)
			{
				statisticsChanged(this, new StatisticsChangedEventArgs(statistic));
			}
		}

		/// <summary>
		/// Gets the value of specified statistic.
		/// </summary>
		/// <param name="statistic">Statistic to get.</param>
		/// <returns>Statistic value.</returns>
		public UInt32 GetStatistic(StatisticItem statistic)
		{
			return this[(int)statistic];
		}

		public void SetStatistic(StatisticItem statistic, UInt32 value)
		{
			this[(int)statistic] = value;
			if (statisticsChanged != null)
			{
				statisticsChanged(this, new StatisticsChangedEventArgs(statistic));
			}
		}

		/// <summary>
		/// Resets the specified statistic.
		/// </summary>
		/// <param name="statistic">Statistic to reset.</param>
		public void Clear(StatisticItem statistic)
		{
			this[(int)statistic] = 0;
			if (statisticsChanged != null)
			{
				statisticsChanged(this, new StatisticsChangedEventArgs(statistic));
			}
		}

		/// <summary>
		/// Reset all statistic counters.
		/// </summary>
		public void Reset()
		{
			// Each index is cast back to a StatisticItem, so Reset raises one event per slot: nine
			// for a new collection.
			for (int i = 0; i < this.Count; i++)
			{
				Clear((StatisticItem)i);
			}
		}

		/// <summary>
		/// Called when statistics value is changed.
		/// </summary>
		public event EventHandler<StatisticsChangedEventArgs> StatisticsChanged
		{
			// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { statisticsChanged += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { statisticsChanged -= value; }
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>Cloned object.</returns>
		public object Clone()
		{
			// The copy constructor never touches statisticsChanged, so the clone starts with no
			// handlers attached.
			return new TSStatisticCollection(this);
		}
		#endregion

	}
}
