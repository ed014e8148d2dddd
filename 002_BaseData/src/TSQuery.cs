/*
 * Pairs a query string with a name, which XML serialization writes as an attribute; both start as
 * empty strings, and Clone copies them through the protected copy constructor.
 */
using System;
using System.Xml.Serialization;

using BaseData.Dnp;

namespace BaseData
{
	/// <summary>
	/// Named query definition.
	/// </summary>
	[Serializable]
	public class TSQuery: ICloneable
	{
		string name;
		string query;

		[XmlAttribute]
		public string Name
		{
			set { name = value; }
			get { return name; }
		}

		public string Query
		{
			set { query = value; }
			get { return query; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public TSQuery()
		{
			Name = string.Empty;
			Query = string.Empty;
		}

		public TSQuery(string name, string query): this()
		{
			// Values are stored as given, so a null argument replaces the empty default set by
			// this().
			Name = name;
			Query = query;
		}

		protected TSQuery(TSQuery obj): this()
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}

			Name = obj.Name;
			Query = obj.Query;
		}

		public object Clone()
		{
			return new TSQuery(this);
		}
	}
}
