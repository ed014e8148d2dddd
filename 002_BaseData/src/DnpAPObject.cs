using System;
using System.ComponentModel;
using System.Xml.Serialization;

using BaseData.Dnp;

namespace BaseData
{
	/// <summary>
	/// DNP application layer object.
	/// </summary>
	[Serializable, XmlType(TypeName="APObject")]
	public class DnpAPObject: ICloneable
	{
		#region Fields
		private APObjectType type;
		private APQualifier qualifier;
		private int variation;
		private uint range1;
		private uint range2;
		private DratedexTypeDataCollection valueVector;
		private DratedexTypeDataCollection incrementVector;
		private LongCollection indexVector;
		private DratedexPointDataCollection pointDataVector;
		#endregion

		#region Properties
		/// <summary>
		/// Application layer object group type.
		/// </summary> 
		[Category("Application Object"), Description("Group Type"), XmlAttribute(AttributeName="Type")]
		public APObjectType GroupType
		{
			set { type = value; }
			get { return type; }
		}

		/// <summary>
		/// Application layer object variation.
		/// </summary> 
		[Category("Application Object"), Description("Group Variation"), XmlAttribute]
		public int Variation
		{
			set { variation = value; }
			get { return variation; }
		}

		/// <summary>
		/// Application layer object qualifier.
		/// </summary> 
		[Category("Application Object"), Description("Group Qualifier"), XmlIgnore]
		public APQualifier Qualifier
		{
			set { qualifier = value; }
			get { return qualifier; }
		}

		[Category("Application Object"), Description("Group Qualifier"), Browsable(false), XmlAttribute(AttributeName="Qualifier")]
		public uint QualifierValue
		{
			get{return (byte)qualifier;}
			set{qualifier = new APQualifier((byte)value);}
		}

		/// <summary>
		/// The start index of an application layer object.
		/// </summary> 
		[Category("Application Object"), Description("Group Range 1"), XmlAttribute, DefaultValue(typeof(uint), "0")]
		public uint Range1
		{
			set { range1 = value; }
			get { return range1; }
		}

		/// <summary>
		/// The end index of an application layer object.
		/// </summary> 
		[Category("Application Object"), Description("Group Range 2"), XmlAttribute, DefaultValue(typeof(uint), "0")]
		public uint Range2
		{
			set { range2 = value; }
			get { return range2; }
		}

		/// <summary>
		/// Values of an application layer object.
		/// </summary> 
		[Category("Application Object"), Description("Group Value")]
		public DratedexTypeDataCollection Value
		{
			set { valueVector = value; }
			get { return valueVector; }
		}

		/// <summary>
		/// Increments of an application layer object.
		/// </summary> 
		[Category("Application Object"), Description("Group Increment")]
		public DratedexTypeDataCollection Increment
		{
			set { incrementVector = value; }
			get { return incrementVector; }
		}

		/// <summary>
		/// Index values of variation 2.
		/// </summary> 
		[Category("Application Object"), Description("Group Variation Index Values")]
		public LongCollection Index
		{
			set { indexVector = value; }
			get { return indexVector; }
		}

		/// <summary>
		/// Point data vector.
		/// </summary> 
		[Browsable(false), Category("Application Object"), Description("Group Object Point Data Values"), XmlIgnore]
		public DratedexPointDataCollection PointDataVector
		{
			set { pointDataVector = value; }
			get { return pointDataVector; }
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public DnpAPObject()
		{
			qualifier = new APQualifier();
			valueVector = new DratedexTypeDataCollection();
			incrementVector = new DratedexTypeDataCollection();
			indexVector = new LongCollection();
			pointDataVector = new DratedexPointDataCollection();
		}

		/// <summary>
		/// Constructor that specifies the object type, variation and qualifier.
		/// </summary>
		/// <param name="type">Applicaion object type</param>
		/// <param name="variation">Application object variation.</param>
		/// <param name="qualifier">Application object qualifier.</param>
		public DnpAPObject(APObjectType type, int variation, APQualifier qualifier): this()
		{
			GroupType = type;
			Variation = variation;
			Qualifier = qualifier;
			ResizeIndex();
		}

		/// <summary>
		/// Constructor that specifies the object type, variation and qualifier and the range.
		/// </summary>
		/// <param name="type">Applicaion object type</param>
		/// <param name="variation">Application object variation.</param>
		/// <param name="qualifier">Application object qualifier.</param>
		/// <param name="range1">Application object start range.</param>
		/// <param name="range2">Application object end range.</param>
		public DnpAPObject(APObjectType type, int variation, APQualifier qualifier, uint range1, uint range2): this()
		{
			GroupType = type;
			Variation = variation;
			Qualifier = qualifier;
			Range1 = range1;
			Range2 = range2;
			ResizeIndex();
		}

		/// <summary>
		/// Constructor that specifies the object type, variation and qualifier.
		/// </summary>
		/// <param name="type">Applicaion object type</param>
		/// <param name="variation">Application object variation.</param>
		/// <param name="qualifier">Application object qualifier.</param>
		/// <param name="range1">Application object start range.</param>
		/// <param name="range2">Application object end range.</param>
		/// <param name="value"></param>
		/// <param name="increment"></param>
		/// <param name="index"></param>
		public DnpAPObject(APObjectType type, int variation, APQualifier qualifier, uint range1, uint range2, DratedexTypeData value, DratedexTypeData increment, long index): this()
		{
			GroupType = type;
			Variation = variation;
			Qualifier = qualifier;
			Range1 = range1;
			Range2 = range2;
			Value.Add(value);
			Increment.Add(increment);
			Index.Add((int)index);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		protected DnpAPObject(DnpAPObject obj): this()
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}

			GroupType = obj.GroupType;
			Variation = obj.Variation;
			Qualifier = (APQualifier)obj.Qualifier.Clone();
			Range1 = obj.Range1;
			Range2 = obj.Range2;
			valueVector = (DratedexTypeDataCollection)obj.Value.Clone();
			incrementVector = (DratedexTypeDataCollection)obj.Increment.Clone();
			indexVector = (LongCollection)obj.Index.Clone();
			PointDataVector = (DratedexPointDataCollection)obj.PointDataVector.Clone();
		}
		#endregion

		#region Public Method
		/// <summary>
		/// This method will resize the Index vector according to the current value of quanlifier.
		/// </summary> 
		public void ResizeIndex()
		{
			switch(Qualifier.PrefixCode)
			{
				case ObjectPrefixCode.Index1:
				case ObjectPrefixCode.Index2:
				case ObjectPrefixCode.Index4:
					
					if (Index.Count > Range1)
					{
						Index.RemoveRange((int)Range1, (int)(Index.Count - Range1));
					}

					for (int i = Index.Count; i < Range1; i++)
					{
						Index.Add(0);
					}
					break;
			}
		}

		/// <summary>
		/// This method will resize the PointDataVector vector according to the current value of quanlifier.
		/// </summary> 
		public void ResizePointData()
		{
			switch(Qualifier.PrefixCode)
			{
				case ObjectPrefixCode.Index0:
				case ObjectPrefixCode.Index1:
				case ObjectPrefixCode.Index2:
				case ObjectPrefixCode.Index4:
					if (PointDataVector.Count > Range1)
					{
						PointDataVector.RemoveRange((int)Range1, (int)(PointDataVector.Count - Range1));
					}
					
					DratedexObjectId objId = new DratedexObjectId();
					if (PointDataVector.Count > 0)
					{
						objId = PointDataVector[PointDataVector.Count-1].PointId;
					}

					for (int i = PointDataVector.Count; i < Range1; i++)
					{
						if (objId.PointId != DratedexObjectId.Any) // if the point id is a valid value 
						{
							objId = (DratedexObjectId)objId.Clone();
							PointDataVector.Add(new DratedexPointData(objId, objId.PointType, ++objId.PointId));
						}
						else
						{
							PointDataVector.Add(new DratedexPointData((DratedexObjectId)objId.Clone(), objId.PointType, objId.PointId));
						}
						objId = PointDataVector[PointDataVector.Count-1].PointId;
					}
					break;
			}
		}
		#endregion

		#region ICloneable Interface Implementation
		/// <summary>
		/// Returns a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of the current instance.</returns>
		public object Clone()
		{
			return new DnpAPObject(this);
		}
		#endregion
	}
}
