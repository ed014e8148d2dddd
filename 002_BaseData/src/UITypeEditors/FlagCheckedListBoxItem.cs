/*
 * Pairs one int flag value with the caption a checked list shows, since ToString returns that
 * caption. IsFlag and IsMemberFlag together test whether an item is a single bit that lies inside
 * a composite item.
 */
namespace BaseData.UITypeEditors
{
	/// <summary>
	/// Defines a checked listbox item, that represents a flag value.
	/// </summary>
	public class FlagCheckedListBoxItem
	{
		#region Public fields

		private int flagValue = 0;

		public int FlagValue
		{
			get { return flagValue; }
			set { flagValue = value; }
		}

		private string caption = null;

		public string Caption
		{
			get { return caption; }
			set { caption = value; }
		}
		#endregion

		public FlagCheckedListBoxItem(int value, string caption)
		{
			flagValue = value;
			this.caption = caption;
		}

		#region Public methods
		public override string ToString()
		{
			return caption;
		}
		#endregion

			
		#region Public methods
		/// <summary>
		/// Is it a single flage or composite?
		/// </summary>
		public bool IsFlag
		{
			// Clearing the lowest set bit leaves zero only for a power of two: 4 & 3 is 0, so
			// true; 6 & 5 is 4, so false. A value of 0 also gives true.
			get { return (flagValue & (flagValue - 1)) == 0; }
		}

		/// <summary>
		/// Checks if flagValue is part of composite flag.
		/// </summary>
		/// <param name="composite">Composite flag.</param>
		/// <returns>True if flagValue is part of composite.</returns>
		public bool IsMemberFlag(FlagCheckedListBoxItem composite)
		{
			// A composite item is never a member. For 4 against composite 6, 4 & 6 is 4, so the
			// result is true.
			return ((this.IsFlag == true)
				&& ((flagValue & composite.flagValue) == flagValue));
		}

		#endregion
	}
}
