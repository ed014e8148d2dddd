/*
 * Holds serializable data objects and list-based collections, most of which implement ICloneable
 * through a protected copy constructor that Clone calls. Collections of clonable elements copy by
 * cloning each element, so source and copy share no element; ByteCollection, LongCollection and
 * StringCollection copy their values directly. ValueObject and ByteVector expose their content
 * through the overridden Item property. ToolStripInfo records a toolbar's name and location and
 * orders toolbars by X, then Y; ToolStripInfoPanel groups rows of them under a name.
 * TSProtocolNodeItem carries positions, type and field data for one node of a message, and its
 * copy clones both the message and the masks.
 */
using System;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace BaseData
{
  #region ValueObject
  [Serializable()]
  public class ValueObject : BaseDataItem, ICloneable
  {
    #region Fields

    /// <summary>
    /// Can hold any object, including null; nothing restricts its type.
    /// </summary>
    private object valueObj;

    #endregion
    #region Properties

    public object ValueObj
    {
      get
      {
        return valueObj;
      }

      set
      {
        valueObj = value;
      }
    }

    /// <summary>
    /// Item only forwards to ValueObj, so reads and writes through either reach the same field;
    /// XmlIgnore leaves ValueObj as the single serialized member for the value.
    /// </summary>
    [XmlIgnore()]
    public override object Item
    {
      get
      {
        return this.ValueObj;
      }
      set
      {
        this.ValueObj = value;
      }
    }
    #endregion

    #region Construction

    public ValueObject()
    { }

    public ValueObject(object value)
    {
      this.ValueObj = value;
    }

    /// <summary>
    /// First copies the reference, then replaces it with a clone if the value implements
    /// ICloneable. A StringCollection value therefore gets its own list in the copy, while a
    /// non-clonable object stays shared by both instances.
    /// </summary>
    protected ValueObject(ValueObject obj)
    {
      this.valueObj = obj.valueObj;
      ICloneable clonable = obj.valueObj as ICloneable;
      if (clonable != null)
      {
        this.valueObj = clonable.Clone();
      }
    }
    #endregion

    #region Methods

    public object Clone()
    {
      return new ValueObject(this);
    }
    #endregion
  }
  #endregion
  #region DratedexTypeData
  [Serializable()]
  public class DratedexTypeDataCollection : ListCollection<DratedexTypeData>, ICloneable
  {
    #region Construction

    public DratedexTypeDataCollection() : base(new System.Collections.Generic.List<DratedexTypeData>())
    { }

    /// <summary>
    /// Each element is cloned through its own Clone and cast back, so that Clone must return a
    /// DratedexTypeData or the cast throws InvalidCastException.
    /// </summary>
    protected DratedexTypeDataCollection(DratedexTypeDataCollection obj) : base(new System.Collections.Generic.List<DratedexTypeData>())
    {
      foreach (DratedexTypeData at in obj)
      {
        this.Add((DratedexTypeData)at.Clone());
      }
    }
    #endregion

    #region Methods

    public object Clone()
    {
      return new DratedexTypeDataCollection(this);
    }
    #endregion
  }
  [Serializable()]
  public class DratedexTypeDataVectorCollection : ListCollection<DratedexTypeDataCollection>, ICloneable
  {
    #region Construction

    public DratedexTypeDataVectorCollection() : base(new System.Collections.Generic.List<DratedexTypeDataCollection>())
    { }

    /// <summary>
    /// Two-level copy: each inner collection is cloned, and that clone in turn clones every element
    /// it holds.
    /// </summary>
    protected DratedexTypeDataVectorCollection(DratedexTypeDataVectorCollection obj) : base(new System.Collections.Generic.List<DratedexTypeDataCollection>())
    {
      foreach (DratedexTypeDataCollection obtdc in obj)
      {
        this.Add((DratedexTypeDataCollection)obtdc.Clone());
      }
    }
    #endregion

    #region Methods

    public object Clone()
    {
      return new DratedexTypeDataVectorCollection(this);
    }
    #endregion
  }
  #endregion
  #region Toolbar Info
  [Serializable()]
  public class ToolStripInfoPanelCollection : System.Collections.Generic.List<ToolStripInfoPanel>
  {
  }

  [Serializable()]
  public class ToolStripInfoPanel
  {
    #region Fields

    string name;
    ToolStripInfoCollection rows;
    #endregion

    #region Construction

    /// <summary>
    /// Name starts as an empty string rather than null, and each panel gets its own empty row
    /// collection.
    /// </summary>
    public ToolStripInfoPanel()
    {
      this.Name = string.Empty;
      this.rows = new ToolStripInfoCollection();
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so the row collection exists before the name
    /// is replaced.
    /// </summary>
    public ToolStripInfoPanel(string name) : this()
    {
      this.Name = name;
    }
    #endregion

    #region Properties

    [XmlAttribute()]
    public string Name
    {
      get
      {
        return this.name;
      }
      set
      {
        this.name = value;
      }
    }

    /// <summary>
    /// Get-only: callers change the rows by adding to or removing from this instance; the reference
    /// itself cannot be replaced.
    /// </summary>
    public ToolStripInfoCollection Rows
    {
      get
      {
        return this.rows;
      }
    }
    #endregion
  }

  [Serializable()]
  public class ToolStripInfo : IComparable<ToolStripInfo>
  {
    #region Fields

    string name;
    System.Drawing.Point location;
    #endregion

    #region Construction

    public ToolStripInfo()
    {
      this.Name = string.Empty;
      this.Location = System.Drawing.Point.Empty;
    }

    /// <summary>
    /// Copies the strip's name and location at construction time; later moves of the strip are not
    /// reflected here. A null strip throws ArgumentNullException.
    /// </summary>
    public ToolStripInfo(System.Windows.Forms.ToolStrip ts)
    {
      if (ts == null)
      {
        throw new System.ArgumentNullException("ts");
      }
      this.Name = ts.Name;
      this.Location = ts.Location;
    }
    #endregion

    #region Properties

    [XmlAttribute()]
    public string Name
    {
      get
      {
        return this.name;
      }
      set
      {
        this.name = value;
      }
    }

    /// <summary>
    /// Only X is persisted, through Offset. After XML deserialization the constructor sets Location
    /// to (0, 0) and Offset then sets X, so a strip saved at (120, 25) comes back as (120, 0).
    /// </summary>
    [XmlIgnore()]
    public System.Drawing.Point Location
    {
      get
      {
        return this.location;
      }
      set
      {
        this.location = value;
      }
    }

    [XmlAttribute()]
    public int Offset
    {
      get
      {
        return this.location.X;
      }
      set
      {
        // Writes through the field, not the Location property; assigning X on the struct copy a
        // property returns would not compile.
        this.location.X = value;
      }
    }
    #endregion

    #region Methods

    public override bool Equals(object obj)
    {
      // Compares locations only and ignores Name, so two differently named strips at the same
      // point are equal; a null or non-ToolStripInfo argument gives false.
      return obj is ToolStripInfo && this.Location.Equals(((ToolStripInfo)obj).Location);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public static bool operator ==(ToolStripInfo obj1, ToolStripInfo obj2)
    {
      // Same reference, including both null, is equal; exactly one null is unequal; otherwise
      // Equals decides by location.
      if (object.ReferenceEquals(obj1, obj2))
      {
        return true;
      }

      if ((object)obj1 == null || (object)obj2 == null)
      {
        return false;
      }

      return obj1.Equals(obj2);
    }

    public static bool operator !=(ToolStripInfo obj1, ToolStripInfo obj2)
    {
      return !(obj1 == obj2);
    }

    /// <summary>
    /// These operators call CompareTo on the left operand, so a null left operand throws
    /// NullReferenceException.
    /// </summary>
    public static bool operator <(ToolStripInfo obj1, ToolStripInfo obj2)
    {
      return obj1.CompareTo(obj2) < 0;
    }

    public static bool operator >(ToolStripInfo obj1, ToolStripInfo obj2)
    {
      return obj1.CompareTo(obj2) > 0;
    }

    public static bool operator <=(ToolStripInfo obj1, ToolStripInfo obj2)
    {
      return obj1.CompareTo(obj2) <= 0;
    }

    public static bool operator >=(ToolStripInfo obj1, ToolStripInfo obj2)
    {
      return obj1.CompareTo(obj2) >= 0;
    }
    #endregion

    #region IComparable<ToolStripInfo> Interface

    /// <summary>
    /// Orders by X first and only falls back to Y when X matches, returning the raw difference
    /// rather than -1, 0 or 1. Example: (10, 5) against (10, 20) gives -15; (30, 0) against (10,
    /// 50) gives 20. A null other throws NullReferenceException.
    /// </summary>
    public int CompareTo(ToolStripInfo other)
    {
      if (this.Location.X == other.Location.X)
      {
        return this.Location.Y - other.Location.Y;
      }
      else
      {
        return this.Location.X - other.Location.X;
      }
    }
    #endregion
  }

  /// <summary>
  /// Each element is one row, itself a list of strips; ToolStripInfoPanel.Rows holds these.
  /// </summary>
  [Serializable()]
  public class ToolStripInfoCollection : ListCollection<System.Collections.Generic.List<ToolStripInfo>>
  {
  }
  #endregion
  #region BaseData Collections

  [Serializable()]
  public class ByteCollection : ListCollection<byte>, ICloneable
  {
    #region Construction

    public ByteCollection() : base(new System.Collections.Generic.List<byte>())
    { }

    /// <summary>
    /// Creates size zero bytes; a negative size throws OverflowException when the array is
    /// allocated.
    /// </summary>
    public ByteCollection(int size) : base(new System.Collections.Generic.List<byte>(new byte[size]))
    { }

    /// <summary>
    /// Copies the array into a new list, so later changes to the array are not seen here; a null
    /// array throws ArgumentNullException.
    /// </summary>
    public ByteCollection(byte[] value) : base(new System.Collections.Generic.List<byte>(value))
    { }

    /// <summary>
    /// Bytes are values, so the copy is fully independent of the source.
    /// </summary>
    protected ByteCollection(ByteCollection obj) : base(new System.Collections.Generic.List<byte>(obj))
    { }
    #endregion

    #region Methods

    public object Clone()
    {
      return new ByteCollection(this);
    }
    #endregion
  }

  /// <summary>
  /// collection to store 32-bit values
  /// </summary>
  [Serializable()]
  public class LongCollection : ListCollection<int>, ICloneable
  {
    #region Construction

    public LongCollection() : base(new System.Collections.Generic.List<int>())
    { }

    /// <summary>
    /// The list first holds size zeros, then every slot is overwritten, so a fresh slot reads
    /// int.MinValue rather than 0. Example: size 3 gives [MinValue, MinValue, MinValue].
    /// </summary>
    public LongCollection(int size) : base(new System.Collections.Generic.List<int>(new int[size]))
    {
      for (int index = 0; index < this.Count; index++)
      {
        this[index] = int.MinValue;
      }
    }

    protected LongCollection(LongCollection obj) : base(new System.Collections.Generic.List<int>(obj))
    { }
    #endregion

    #region Methods

    public object Clone()
    {
      return new LongCollection(this);
    }
    #endregion
  }
  /// <summary>
  /// collection to store vectors of 32-bit values
  /// </summary>
  [Serializable()]
  public class LongVectorCollection : ListCollection<LongCollection>, ICloneable
  {
    #region Construction

    public LongVectorCollection() : base(new System.Collections.Generic.List<LongCollection>())
    { }

    /// <summary>
    /// Here size is only the initial capacity of the inner list, so the collection starts empty,
    /// unlike LongCollection(int), which creates size elements.
    /// </summary>
    public LongVectorCollection(int size) : base(new System.Collections.Generic.List<LongCollection>(size))
    { }

    /// <summary>
    /// Each inner LongCollection is cloned, so the copy shares no vector with the source.
    /// </summary>
    protected LongVectorCollection(LongVectorCollection obj) : base(new System.Collections.Generic.List<LongCollection>())
    {
      foreach (LongCollection fmc in obj)
      {
        this.Add((LongCollection)fmc.Clone());
      }
    }
    #endregion

    #region Methods

    public object Clone()
    {
      return new LongVectorCollection(this);
    }
    #endregion
  }
  #endregion
  #region ByteVectory
  [Serializable()]
  public class ByteVector : BaseDataItem, ICloneable
  {
    #region Properties

    ByteCollection items;

    public ByteCollection Items
    {
      get
      {
        return this.items;
      }
    }
    #endregion

    #region Construction

    public ByteVector()
    {
      this.items = new ByteCollection();
    }

    public ByteVector(byte[] value)
    {
      this.items = new ByteCollection(value);
    }

    /// <summary>
    /// Clones the byte collection, so editing the copy's bytes leaves the source untouched.
    /// </summary>
    protected ByteVector(ByteVector obj)
    {
      if (obj == null)
      {
        throw new ArgumentNullException("obj");
      }
      this.items = (ByteCollection)obj.Items.Clone();
    }
    #endregion

    #region Methods

    public object Clone()
    {
      return new ByteVector(this);
    }

    /// <summary>
    /// The getter returns the vector itself, not its bytes.
    /// </summary>
    [XmlIgnore()]
    public override object Item
    {
      get
      {
        return this;
      }
      set
      {
        // Any value that is not a ByteVector, including null, throws ArgumentException.
        ByteVector otherVector = value as ByteVector;
        if (otherVector == null)
        {
          throw new ArgumentException("Invalid parameter type.");
        }

        // Adopts the other vector's collection by reference, so both vectors then share the same
        // bytes and a change through one shows in the other.
        this.items = otherVector.Items;
      }
    }

    #endregion
  }
  #endregion
  #region StringCollection
  [Serializable()]
  public class StringCollection : ListCollection<string>, ICloneable
  {
    #region Construction

    public StringCollection() : base(new System.Collections.Generic.List<string>())
    { }

    /// <summary>
    /// Copies the sequence into a new list; later changes to the source sequence are not seen.
    /// </summary>
    public StringCollection(System.Collections.Generic.IEnumerable<String> collection) : base(new System.Collections.Generic.List<string>(collection))
    { }

    protected StringCollection(StringCollection obj) : base(new System.Collections.Generic.List<string>(obj))
    { }
    #endregion

    #region Methods

    public object Clone()
    {
      return new StringCollection(this);
    }
    #endregion
  }
  #endregion
  #region TSProtocolNodeItem
  /// <summary>
  /// holds the protocol node item
  /// </summary>
  public class TSProtocolNodeItem : ICloneable
  {
    #region Fields

    private ProtocolNodeItemTypes itemNodeType;
    private int itemIndent;

    private TSMessage message;
    private int parsedEntry;
    private int parsedEntryLength;
    private uint parsedEntryType;
    private int fieldSize;
    private int fieldIndex;
    private LongCollection fieldMasks;

    private int rawEntry;
    private int rawEntryLength;

    private uint valueOffset;

    #endregion

    #region Construction

    /// <summary>
    /// Numeric fields stay 0; only the masks and the message are created.
    /// </summary>
    public TSProtocolNodeItem()
    {
      this.fieldMasks = new LongCollection();
      this.Message = new TSMessage();
    }
    /// <summary>
    /// Class constructor
    /// </summary>
    /// <param name="message">Padded message value</param>
    public TSProtocolNodeItem(ProtocolNodeItemTypes itemType, int itemIndent, TSMessage message)
    {
      // Starts with parsed entry 0 of length 1 and raw entry -1 of length 0; FieldSize, FieldIndex
      // and ValueOffset stay 0 and the masks start empty.
      this.ItemNodeType = itemType;
      this.ItemIndent = itemIndent;
      this.Message = message;
      this.ParsedEntry = 0;
      this.parsedEntryLength = 1;
      this.ParsedEntryType = 0x1D;
      this.RawEntry = -1;
      this.RawEntryLength = 0;
      this.fieldMasks = new LongCollection();
    }

    /// <summary>
    /// Same as the full constructor but without field data: FieldSize and FieldIndex stay 0 and the
    /// masks start empty.
    /// </summary>
    public TSProtocolNodeItem(ProtocolNodeItemTypes itemType, int itemIndent, TSMessage message,
      int parsedEntry, int parsedEntryLength, uint parsedEntryType,
      int rawEntry, int rawEntryLength,
      uint valueOffset)
    {
      this.ItemNodeType = itemType;
      this.ItemIndent = itemIndent;
      this.Message = message;

      this.ParsedEntry = parsedEntry;
      this.parsedEntryLength = parsedEntryLength;
      this.ParsedEntryType = parsedEntryType;

      this.RawEntry = rawEntry;
      this.RawEntryLength = rawEntryLength;

      this.ValueOffset = valueOffset;

      this.fieldMasks = new LongCollection();
    }

    public TSProtocolNodeItem(ProtocolNodeItemTypes itemType, int itemIndent, TSMessage message,
      int parsedEntry, int parsedEntryLength, uint parsedEntryType,
      int fieldSize, int fieldIndex, LongCollection fieldMasks,
      int rawEntry, int rawEntryLength,
      uint valueOffset)
    {
      this.ItemNodeType = itemType;
      this.ItemIndent = itemIndent;
      this.Message = message;

      this.ParsedEntry = parsedEntry;
      this.parsedEntryLength = parsedEntryLength;
      this.ParsedEntryType = parsedEntryType;

      this.FieldSize = fieldSize;
      this.FieldIndex = fieldIndex;
      // Stores the caller's collection, not a copy, so later changes to it show in this node; if
      // null is passed, Clone later throws NullReferenceException on FieldMasks.Clone.
      this.fieldMasks = fieldMasks;

      this.RawEntry = rawEntry;
      this.RawEntryLength = rawEntryLength;

      this.ValueOffset = valueOffset;
    }

    /// <summary>
    /// Copies every scalar, then clones Message and FieldMasks so the copy shares neither with the
    /// source; both must be non-null here.
    /// </summary>
    protected TSProtocolNodeItem(TSProtocolNodeItem obj)
    {
      if (obj == null)
      {
        throw new ArgumentNullException("obj");
      }

      this.ItemNodeType = obj.ItemNodeType;
      this.ItemIndent = obj.ItemIndent;

      this.FieldSize = obj.FieldSize;
      this.ParsedEntry = obj.ParsedEntry;
      this.parsedEntryLength = obj.ParsedEntryLength;
      this.ParsedEntryType = obj.ParsedEntryType;
      this.FieldIndex = obj.FieldIndex;

      this.RawEntry = obj.RawEntry;
      this.RawEntryLength = obj.RawEntryLength;

      this.ValueOffset = obj.ValueOffset;

      this.Message = (TSMessage)obj.Message.Clone();
      this.fieldMasks = (LongCollection)obj.FieldMasks.Clone();
    }
    #endregion

    #region Properties

    public ProtocolNodeItemTypes ItemNodeType
    {
      get
      {
        return this.itemNodeType;
      }
      set
      {
        this.itemNodeType = value;
      }
    }

    public int ItemIndent
    {
      get
      {
        return this.itemIndent;
      }
      set
      {
        this.itemIndent = value;
      }
    }

    public int FieldSize
    {
      get
      {
        return this.fieldSize;
      }
      set
      {
        this.fieldSize = value;
      }
    }

    public TSMessage Message
    {
      get
      {
        return this.message;
      }
      set
      {
        this.message = value;
      }
    }

    public int ParsedEntry
    {
      get
      {
        return this.parsedEntry;
      }
      set
      {
        this.parsedEntry = value;
      }
    }

    public int ParsedEntryLength
    {
      get
      {
        return this.parsedEntryLength;
      }
      set
      {
        this.parsedEntryLength = value;
      }
    }

    public uint ParsedEntryType
    {
      get
      {
        return this.parsedEntryType;
      }
      set
      {
        this.parsedEntryType = value;
      }
    }

    /// <summary>
    /// Get-only; the collection is replaced only through a constructor.
    /// </summary>
    public LongCollection FieldMasks
    {
      get
      {
        return this.fieldMasks;
      }
    }

    public int FieldIndex
    {
      get
      {
        return this.fieldIndex;
      }
      set
      {
        this.fieldIndex = value;
      }
    }

    public int RawEntry
    {
      get
      {
        return this.rawEntry;
      }
      set
      {
        this.rawEntry = value;
      }
    }

    public int RawEntryLength
    {
      get
      {
        return this.rawEntryLength;
      }
      set
      {
        this.rawEntryLength = value;
      }
    }

    public uint ValueOffset
    {
      get
      {
        return this.valueOffset;
      }
      set
      {
        this.valueOffset = value;
      }
    }
    #endregion

    #region Methods

    public object Clone()
    {
      return new TSProtocolNodeItem(this);
    }
    #endregion
  }
  #endregion
  #region TSProtocolNodeItemCollection
  /// <summary>
  /// holds nodes
  /// </summary>
  public class TSProtocolNodeItemCollection : ListCollection<TSProtocolNodeItem>, ICloneable
  {
    #region Construction

    public TSProtocolNodeItemCollection() : base(new System.Collections.Generic.List<TSProtocolNodeItem>())
    { }

    /// <summary>
    /// Clones each node, which also clones its message and masks.
    /// </summary>
    protected TSProtocolNodeItemCollection(TSProtocolNodeItemCollection obj) : base(new System.Collections.Generic.List<TSProtocolNodeItem>())
    {
      foreach (TSProtocolNodeItem node in obj)
      {
        this.Add((TSProtocolNodeItem)node.Clone());
      }
    }
    #endregion

    #region Methods

    public object Clone()
    {
      return new TSProtocolNodeItemCollection(this);
    }
    #endregion
  }
  #endregion
}
