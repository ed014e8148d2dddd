namespace BaseData
{
	using System;

	/// <summary>
	/// Kind of change raised by <see cref="ListCollection{T}.Changed"/>.
	/// </summary>
	public enum ListCollectionChangeType
	{
		Added,
		Removed,
		Cleared,
		Refresh,
		LockUpdate,
		UnlockUpdate,
	}

	/// <summary>
	/// Event data of <see cref="ListCollection{T}.Changed"/>: the kind of change and the items
	/// it concerns (the replaced item is OldItem).
	/// </summary>
	public class ListCollectionChangedEventArgs<T> : EventArgs
	{
		private ListCollectionChangeType changeType;
		private T item;
		private T oldItem;

		public ListCollectionChangedEventArgs(ListCollectionChangeType changeType)
		{
			this.changeType = changeType;
		}

		public ListCollectionChangedEventArgs(ListCollectionChangeType changeType, T item)
			: this(changeType)
		{
			this.item = item;
		}

		public ListCollectionChangedEventArgs(ListCollectionChangeType changeType, T oldItem, T newItem)
			: this(changeType, newItem)
		{
			this.oldItem = oldItem;
		}

		public ListCollectionChangeType ChangeType
		{
			get { return this.changeType; }
		}

		public T Item
		{
			get { return this.item; }
		}

		public T OldItem
		{
			get { return this.oldItem; }
		}
	}
}
