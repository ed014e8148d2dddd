/*
 * Wraps a List<T> in a Collection<T> so that every single-item insert, replace, remove and clear
 * raises Changed through OnRaiseChanged. The bulk methods AddRange, InsertRange, Sort and
 * RemoveRange work on the inner list directly and raise one Refresh change instead. When built
 * with a capacity, the collection acts as a bounded buffer: Add evicts from the front until there
 * is room and brackets the evictions with LockUpdate and UnlockUpdate changes.
 */
namespace BaseData
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;
	
	/// <summary>
	/// Class <c>ListCollection{}</c> provides basic collection functionality
	/// </summary>
	[Serializable]
	public class ListCollection<T> : Collection<T>, IEquatable<ListCollection<T>>
	{
		/// <summary>
		/// Indicates whether the list capacity has been set at construction.
		/// If true, the list will not automatically grow on Add();
		/// </summary>
		private bool fixedCapacity;
		
		/// <summary>
		/// Raised when the content of the collection changes
		/// </summary>
		public event EventHandler<ListCollectionChangedEventArgs<T>> Changed;
		
		/// <summary>
		/// Constructs an empty ListCollection {T}
		/// </summary>
		public ListCollection()
			: base(new List<T>())
		{
		}
		
		/// <summary>
		/// Constructs a new ListCollection {T} from list
		/// </summary>
		/// <param name="list">List to be copied</param>
		public ListCollection(IList<T> list)
			: base(new List<T>(list))
		{
		}
		
		/// <summary>
		/// Constructs a ListCollection {T} with the specified initial capacity 
		/// </summary>
		/// <param name="capacity">initial capacity</param>
		public ListCollection(int capacity)
			: base(new List<T>(capacity))
		{
			// Indicate that this collection has a fixed capacity.
			this.fixedCapacity = true;
		}
		
		/// <summary>
		/// Adds the elements of the specified collection to the end of the List {T}
		/// </summary>
		/// <param name="collection">collection whose elements are to be added to the List {T}</param>
		public void AddRange(IEnumerable<T> collection)
		{
			// Every constructor here passes a List<T> to the base, so this cast succeeds for these
			// instances. Adding straight to the inner list skips InsertItem, so there are no
			// per-item Added events and no fixed-capacity eviction, only the single Refresh below.
			List<T> list = this.Items as List<T>;
			if (list != null)
			{
				list.AddRange(collection);
				// If the inner list grows past its Capacity it reallocates with a larger Capacity,
				// which also raises the limit that Add enforces on a fixed-capacity collection.
				if (Changed != null)
					Changed(this, new ListCollectionChangedEventArgs<T>(ListCollectionChangeType.Refresh));
			}
		}
		
		/// <summary>
		/// Inserts the elements of a collection into the List {T} at the specified index
		/// </summary>
		/// <param name="index">index of the List {T} at which the new elements should be inserted</param>
		/// <param name="collection">collection whose elements are to be inserted</param>
		public void InsertRange(int index, IEnumerable<T> collection)
		{
			List<T> list = this.Items as List<T>;
			if (list != null)
			{
				// List<T> throws ArgumentOutOfRangeException when index is negative or beyond
				// Count, and no event is raised in that case.
				list.InsertRange(index, collection);
				if (Changed != null)
					Changed(this, new ListCollectionChangedEventArgs<T>(ListCollectionChangeType.Refresh));
			}
		}
		
		/// <summary>
		/// Sorts the elements in the entire List {T}
		/// </summary>
		public void Sort()
		{
			List<T> list = this.Items as List<T>;
			if (list != null)
			{
				list.Sort();
				if (Changed != null)
					Changed(this, new ListCollectionChangedEventArgs<T>(ListCollectionChangeType.Refresh));
			}
		}
		
		/// <summary>
		/// Removes a range of elements from the List {T}
		/// </summary>
		/// <param name="index">leading index of the range of elements to be removed</param>
		/// <param name="count">number of elements to be removed</param>
		public void RemoveRange(int index, int count)
		{
			List<T> list = this.Items as List<T>;
			if (list != null)
			{
				// Removing through the inner list bypasses RemoveItem, so handlers get no Removed
				// event for each item, only the Refresh below.
				list.RemoveRange(index, count);
				if (Changed != null)
					Changed(this, new ListCollectionChangedEventArgs<T>(ListCollectionChangeType.Refresh));
			}
		}
		
		/// <summary>
		/// Finds the element in the List {T} that matches the specified predicate
		/// </summary>
		/// <param name="match">predicate that it must match</param>
		/// <returns>element that was found, default(<code>T</code>) if not found.</returns>
		public T Find(Predicate<T> match)
		{
			List<T> list = this.Items as List<T>;
			if (list != null)
			{
				return list.Find(match);
			}
			else
			{
				return default(T);
			}
		}
		
		/// <summary>
		/// Finds the index of the element in the List {T} that matches the specified predicate
		/// </summary>
		/// <param name="match">predicate that it must match</param>
		/// <returns>index of the element that was found, -1 if not found.</returns>
		public int FindIndex(Predicate<T> match)
		{
			List<T> list = this.Items as List<T>;
			if (list != null)
			{
				return list.FindIndex(match);
			}
			else
			{
				return -1;
			}
		}
		
		/// <summary>
		/// Copies the elements of the List {T} to a new array
		/// </summary>
		/// <returns>Array containing copies of the elements of the List {T}
		/// </returns>
		public T[] ToArray()
		{
			List<T> list = this.Items as List<T>;
			if (list != null)
			{
				return list.ToArray();
			}
			else
			{
				return new T[0];
			}
		}
		
		/// <summary>
		/// Gets or sets the number of elements that the List {T} can contain
		/// </summary>
		[XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public int Capacity
		{
			get
			{
				List<T> list = this.Items as List<T>;
				if (list != null)
				{
					return list.Capacity;
				}
				else
				{
					return 0;
				}
			}
			set
			{
				List<T> list = this.Items as List<T>;
				if (list != null)
				{
					// List<T> throws ArgumentOutOfRangeException if the new capacity is below
					// Count; on a fixed-capacity collection, the value set here becomes the limit
					// Add evicts down to.
					list.Capacity = value;
				}
			}
		}
		
		/// <summary>
		/// Hides rather than overrides Collection&lt;T&gt;.Add, so eviction runs only when the call
		/// is made through a ListCollection&lt;T&gt; or derived type. Example with capacity 3
		/// holding a, b, c: Add(d) sees Count 3 &gt;= 3 and removes a, then sees 2 &lt; 3 and
		/// stops, then appends d, leaving b, c, d.
		/// </summary>
		public new void Add(T item)
		{
			if (this.fixedCapacity)
			{
				// Listeners receive LockUpdate before the Removed events raised by RemoveAt and
				// UnlockUpdate after the Added event, so they can treat the whole replacement as
				// one update.
				OnRaiseChanged(this, new ListCollectionChangedEventArgs<T>(ListCollectionChangeType.LockUpdate));
				while (this.Count >= this.Capacity)
					this.RemoveAt(0);
			}
			
			base.Add(item);
			
			if (this.fixedCapacity)
			{
				OnRaiseChanged(this, new ListCollectionChangedEventArgs<T>(ListCollectionChangeType.UnlockUpdate));
			}
		}
		
		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			
			// Issue an "item added" event.
			OnRaiseChanged(this, new ListCollectionChangedEventArgs<T>(ListCollectionChangeType.Added, item));
		}
		
		
		protected override void SetItem(int index, T item)
		{
			// The old item is read before base.SetItem overwrites it, so the change can carry both
			// the replaced item and the new one.
			T oldItem = this.Items[index];
			base.SetItem(index, item);
			
			OnRaiseChanged(this, new ListCollectionChangedEventArgs<T>(ListCollectionChangeType.Added, oldItem, item));
		}
		
		protected override void RemoveItem(int index)
		{
			T item = this.Items[index];
			base.RemoveItem(index);
			
			OnRaiseChanged(this, new ListCollectionChangedEventArgs<T>(ListCollectionChangeType.Removed, item));
		}
		
		protected override void ClearItems()
		{
			base.ClearItems();
			
			// Issue a "cleared" event.
			OnRaiseChanged(this, new ListCollectionChangedEventArgs<T>(ListCollectionChangeType.Cleared));
		}
		
		private void OnRaiseChanged(
			object sender, ListCollectionChangedEventArgs<T> e)
		{
			// Copying the delegate to a local means a handler that unsubscribes between the null
			// check and the call cannot cause a NullReferenceException.
			EventHandler<ListCollectionChangedEventArgs<T>> h = this.Changed;
			if (h != null)
				h(sender, e);
		}
		
		#region IEquatable<ListCollection<T>> Members

		public bool Equals(ListCollection<T> other)
		{
			if (other == null)
			{
				return false;
			}
			
			if (this.Count != other.Count)
			{
				return false;
			}
			
			// Compares positions pairwise with each element's own Equals, so order matters: a, b
			// and b, a are unequal even though they hold the same items.
			for (int i = 0; i < this.Count; ++i)
			{
				if (!object.Equals(this[i], other[i]))
				{
					return false;
				}
			}
			
			return true;
		}

		#endregion
	}
}
