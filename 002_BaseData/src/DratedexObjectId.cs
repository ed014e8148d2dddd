using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using System;


namespace BaseData
{
  /// <summary>
  /// An DratedexObjectId uniquely identifies an DratedexObject within the ADSI. An DratedexObject can be a
  /// DrProtocol, DrRtu or DrPoint.
  /// </summary>
  /// <remarks>
  /// <para>The DratedexObjectId(s) are usefull for uniquely identifying DRATEDEX data and operations
  /// involving sets of DRATEDEX data.</para>
  /// <para> DratedexObjectId(s) are 6 component vectors where the first component is expected to
  /// contain the line id, the second the RTU id, the third group type, the fourth the group
  /// id, the fifth the point type, and the sixth the point id.</para>
  /// </remarks>
  /// \ingroup BaseData
  [Serializable()]
  public class DratedexObjectId : ICloneable, IEquatable<DratedexObjectId>, IComparable<DratedexObjectId>
  {
    #region Constants

    /// <summary>
    /// Represents the wildcard within the RTUADSI network
    /// </summary>
    public const uint Any = 0x80000000;
    #endregion

    #region Fields

    private List<uint> list;
    #endregion

    #region Construction

    /// <summary>
    /// Parameterless constructor building a pattern (with all indices set to Any)
    /// based on which all other informations could be found.
    /// </summary>
    public DratedexObjectId()
    {
      this.list = new List<uint>(new uint[] { DratedexObjectId.Any, DratedexObjectId.Any, DratedexObjectId.Any, DratedexObjectId.Any, DratedexObjectId.Any, DratedexObjectId.Any });
    }

    /// <summary>
    /// Constructor building an DratedexObjectId with the given components.
    /// </summary>
    /// <param name="lineId">The line id of the DratedexObjectId.</param>
    /// <param name="rtuId">The rtu id of the DratedexObjectId.</param>
    /// <param name="groupType">The group type of the rtu DratedexObjectId.</param>
    /// <param name="groupId">The group id of the DratedexObjectId.</param>
    /// <param name="pointType">The point type of the DratedexObjectId.</param>
    /// <param name="pointId">The point id of the DratedexObjectId.</param>
    public DratedexObjectId(uint lineId, uint rtuId, uint groupType, uint groupId, PointType pointType, uint pointId)
    {
      this.list = new List<uint>(new uint[] { lineId, rtuId, groupType, groupId, (uint)pointType, pointId });
    }

    /// <summary>
    /// To support cloning, it is defined as protected so only sub classes can use it.
    /// </summary>
    protected DratedexObjectId(DratedexObjectId obj)
    {
      this.list = new List<uint>(obj.list);
    }
    #endregion

    #region Properties

    /// <summary>
    /// Line Id
    /// </summary>
    /// <value>The line id of the DratedexObjectId.</value>
    [Browsable(false)]
    [Description("Line Id")]
    [DefaultValue(typeof(uint), "2147483648")]
    [Category("Object Id Properties")]
    [XmlAttribute()]
    public uint LineId
    {
      get
      {
        return list[0];
      }

      set
      {
        list[0] = value;
      }
    }

    /// <summary>
    /// RTUID
    /// </summary>
    /// <value>The rtu id of the DratedexObjectId.</value>
    [DefaultValue(typeof(uint), "2147483648")]
    [Category("Object Id Properties")]
    [Description("RTU Id")]
    [XmlAttribute()]
    public uint RtuId
    {
      get
      {
        return list[1];
      }

      set
      {
        list[1] = value;
      }
    }

    /// <summary>
    /// Group type
    /// </summary>
    /// <value>The group type of the DratedexObjectId.</value>
    [XmlAttribute()]
    [Description("Group type")]
    [Category("Object Id Properties")]
    [DefaultValue(typeof(uint), "2147483648")]
    public uint GroupType
    {
      get
      {
        return list[2];
      }

      set
      {
        list[2] = value;
      }
    }

    /// <summary>
    /// Object group ID or Logical Point Group ID.
    /// </summary>
    /// <value>The group id of the DratedexObjectId.</value>
    [XmlAttribute()]
    [DefaultValue(typeof(uint), "2147483648")]
    [Category("Object Id Properties")]
    [Description("Group Id")]
    public uint GroupId
    {
      get
      {
        return list[3];
      }

      set
      {
        list[3] = value;
      }
    }

    /// <summary>
    /// Logical point type: Legacy_in, Legacy_out, Boolean, Integer, AnalogSet, Float, or StateText
    /// </summary>
    /// <value>The point type of the DratedexObjectId.</value>
    [XmlIgnore()]
    [DefaultValue(typeof(PointType), "2147483648")]
    [Category("Object Id Properties")]
    [Description("Point type")]
    public PointType PointType
    {
      get
      {
        return (PointType)list[4];
      }

      set
      {
        list[4] = (uint)value;
      }
    }
    /// <summary>
    /// Logical point type: Legacy_in, Legacy_out, Boolean, Integer, AnalogSet, Float, or StateText.
    /// As value only (integer) instead of enum compatible with Version 1.
    /// </summary>
    /// <value>The point type of the DratedexObjectId.</value>
    [XmlAttribute("PointType")]
    [DefaultValue(typeof(PointType), "2147483648")]
    [Category("Object Id Properties")]
    [Description("Point type")]
    [Browsable(false)]
    public uint PointTypeV1
    {
      get
      {
        return list[4];
      }

      set
      {
        list[4] = value;
      }
    }
    /// <summary>
    /// Gets or sets Object ID or Logical Point ID.
    /// </summary>
    /// <value>The point id of the DratedexObjectId.</value>
    [DefaultValue(typeof(uint), "2147483648")]
    [Category("Object Id Properties")]
    [Description("Point Id")]
    [XmlAttribute()]
    public uint PointId
    {
      get
      {
        return list[5];
      }

      set
      {
        list[5] = value;
      }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Test if all components of the two DratedexObjectIds are equal.
    /// </summary>
    /// <param name="obj1">First DratedexObjectId.</param>
    /// <param name="obj2">Second DratedexObjectId.</param>
    /// <returns><i>true</i> if the lineids and rtuids and the groupids
    /// and the pointids are equal, <i>false</i> otherwise.</returns>
    public static bool operator ==(DratedexObjectId obj1, DratedexObjectId obj2)
    {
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

    /// <summary>
    /// Test if at least one component of the two DratedexObjectIds differ.
    /// </summary>
    /// <param name="obj1">First DratedexObjectId.</param>
    /// <param name="obj2">Second DratedexObjectId.</param>
    /// <returns><i>true</i> if the lineids or the rtuids or the groupids
    /// or the pointids do not match, <i>false</i> otherwise.</returns>
    public static bool operator !=(DratedexObjectId obj1, DratedexObjectId obj2)
    {
      return !(obj1 == obj2);
    }
    /// <summary>
    /// Test if obj1 is lower than obj2.
    /// </summary>
    /// <param name="obj1">First DratedexObjectId.</param>
    /// <param name="obj2">Second DratedexObjectId.</param>
    /// <returns><i>true</i> if obj1 is lower than obj2., <i>false</i> otherwise.</returns>
    public static bool operator <(DratedexObjectId obj1, DratedexObjectId obj2)
    {
      return obj1.CompareTo(obj2) < 0;
    }
    /// <summary>
    /// Test if obj1 is greater than obj2.
    /// </summary>
    /// <param name="obj1">First DratedexObjectId.</param>
    /// <param name="obj2">Second DratedexObjectId.</param>
    /// <returns><i>true</i> if obj1 is greater than obj2., <i>false</i> otherwise.</returns>
    public static bool operator >(DratedexObjectId obj1, DratedexObjectId obj2)
    {
      return obj1.CompareTo(obj2) > 0;
    }
    /// <summary>
    /// Test if obj1 is lower or equal than obj2.
    /// </summary>
    /// <param name="obj1">First DratedexObjectId.</param>
    /// <param name="obj2">Second DratedexObjectId.</param>
    /// <returns><i>true</i> if obj1 is lower or equal than obj2., <i>false</i> otherwise.</returns>
    public static bool operator <=(DratedexObjectId obj1, DratedexObjectId obj2)
    {
      return obj1.CompareTo(obj2) <= 0;
    }

    /// <summary>
    /// Test if obj1 is greater or equal than obj2.
    /// </summary>
    /// <param name="obj1">First DratedexObjectId.</param>
    /// <param name="obj2">Second DratedexObjectId.</param>
    /// <returns><i>true</i> if obj1 is greater or equal than obj2., <i>false</i> otherwise.</returns>
    public static bool operator >=(DratedexObjectId obj1, DratedexObjectId obj2)
    {
      return obj1.CompareTo(obj2) >= 0;
    }

    /// <summary>
    /// Comparison of DratedexObjectIds component by component.
    /// </summary>
    /// <param name="obj">The object to compare.</param>
    /// <returns><i>true</i> if the lineids and rtuids and the groupids
    /// and the pointids are equal, <i>false</i> otherwise.</returns>
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      DratedexObjectId dratedexObjectId = obj as DratedexObjectId;
      if (dratedexObjectId == (DratedexObjectId)null)
      {
        return false;
      }

      if (this.list.Count != dratedexObjectId.list.Count)
      {
        return false;
      }

      for (int index = 0; index < this.list.Count; index++)
      {
        if (this.list[index] != dratedexObjectId.list[index])
        {
          return false;
        }
      }
      return true;
    }
    /// <summary>
    /// Implement the GetHashCode() method inherited from Object.
    /// </summary>
    /// <returns>An integer hash code that the runtime can store in
    /// a hash table for quick searching.</returns>
    public override int GetHashCode()
    {
      int result = 0;
      foreach(uint x in list)
      {
        result ^= (int)x;
      }

      return result;
    }

    /// <summary>
    /// Implement the ToString() method inherited from Object.
    /// </summary>
    /// <returns>A string representation of the DratedexObjectId.</returns>
    public override string ToString()
    {
      return string.Format("RtuId {0} GroupType {1} GroupId {2} PointType {3} PointId {4}",
        RtuId, GroupType, GroupId, PointType.ToString(), PointId);
    }
    /// <summary>
    /// Sets the id element per the specified index to the specified value.
    /// </summary>
    /// <param name="index">The index of the element to set.</param>
    /// <param name="value">The value to be set at the specified vector position.</param>
    public void SetValue(ObjectIdIndex index, uint value)
    {
      list[(int)index] = value;
    }

    /// <summary>
    /// Returns the value of the element at the specified index.
    /// </summary>
    /// <param name="index">The index of element to retrieve.</param>
    /// <returns>The value of the element at the specified position in this object id.</returns>
    public uint GetValue(ObjectIdIndex index)
    {
      return list[(int)index];
    }
    #endregion

    #region ICloneable implementation

    /// <summary>
    /// Returns a copy of the current instance.
    /// </summary>
    /// <returns>A copy of the current instance.</returns>
    public object Clone()
    {
      return new DratedexObjectId(this);
    }

    #endregion

    #region IComparable<DratedexObjectId>

    /// <summary>
    /// Compares the ObjectId with other.
    /// </summary>
    /// <param name="other">IDS Object Id to compare against.</param>
    /// <returns>0 if the object ids are equal, 
    /// +1 if the instance is greater than other
    /// -1 if the instance is less than other.</returns>
    /// <exception cref="System.ArgumentNullException">if some of the objects is null.</exception>
    /// <exception cref="System.ArgumentException">if the object ids have different sizes.</exception>
    public int CompareTo(DratedexObjectId other)
    {
      if (other == (DratedexObjectId)null)
      {
        throw new ArgumentNullException("other");
      }

      if (this.list.Count != other.list.Count)
      {
        throw new ArgumentException("DratedexObjectIds of unequal length.");
      }

      for (int index = 0; index < this.list.Count; index++)
      {
        if (this.list[index] > other.list[index])
        {
          return 1;
        }
        if (this.list[index] < other.list[index])
        {
          return -1;
        }
      }
      return 0;

    }
    #endregion

    #region IEquatable<DratedexObjectId> Interface

    /// <summary>
    /// Comparison of DratedexObjectIds component by component.
    /// </summary>
    /// <param name="other">The object to compare.</param>
    /// <returns><i>true</i> if the lineids and rtuids and the groupids
    /// and the pointids are equal, <i>false</i> otherwise.</returns>
    public bool Equals(DratedexObjectId other)
    {
      if (other == (DratedexObjectId)null)
      {
        return false;
      }

      if (this.list.Count != other.list.Count)
      {
        return false;
      }

      for (int index = 0; index < this.list.Count; index++)
      {
        if (this.list[index] != other.list[index])
        {
          return false;
        }
      }
      return true;
    }

    #endregion
  }
  #region DratedexObjectIdCollection
  /// <summary>
  /// A collection of DratedexObjectId(s) as defined in <see cref="DratedexObjectId"/>.
  /// </summary>
  /// <remarks> A collection of DratedexObjectId(s) can identify a set of DrProtocol, DrRtu and
  /// DrPoint objects within the ADSI.</remarks>
  /// \ingroup BaseData
  public class DratedexObjectIdCollection : ListCollection<DratedexObjectId>, ICloneable
  {
    #region Construction

    public DratedexObjectIdCollection()
      : base(new System.Collections.Generic.List<DratedexObjectId>())
    { }

    /// <summary>
    /// Provides support for cloning.
    /// </summary>
    /// <param name="obj"></param>
    protected DratedexObjectIdCollection(DratedexObjectIdCollection obj)
      : base(new System.Collections.Generic.List<DratedexObjectId>())
    {
      foreach (DratedexObjectId oi in obj)
      {
        this.Add((DratedexObjectId)oi.Clone());
      }
    }
    #endregion

    #region Methods

    public object Clone()
    {
      return new DratedexObjectIdCollection(this);
    }
    #endregion
  }
  #endregion
  #region DratedexObjectIdComparer
  /// <summary>
  /// Comparer class to compare DratedexObjectIds
  /// <remarks>
  /// <para>
  /// The DratedexObjectIdComparer checks DratedexObjectId comparison for all depths.
  /// It wraps DratedexObjectId.CompareTo method.
  /// </para> 
  /// </remarks>
  /// <seealso cref="DratedexObjectId"/> 
  /// \ingroup BaseData
  /// </summary>
  public class DratedexObjectIdComparer : IComparer<DratedexObjectId>
  {
    #region IComparer<DratedexObjectId> Members

    /// <summary>
    /// Compares two DratedexObjectIds.
    /// </summary>
    /// <param name="x">Another Object to compare to</param>
    /// <param name="y">Another Object to compare to</param>
    /// <returns>less than zero when x &lt; y, 
    /// zero when x and y are equal, 
    /// greater than zero when x &gt; y.</returns>
    /// <exception cref="System.ArgumentNullException">
    /// when x or y is null</exception>
    /// <exception cref="System.ArgumentException">
    /// when ids have different size</exception>
    public int Compare(DratedexObjectId x, DratedexObjectId y)
    {
      if (x == (DratedexObjectId)null)
      {
        throw new ArgumentNullException("x");
      }

      return x.CompareTo(y);
    }
    #endregion

  }
  #endregion
}
