/*
 * Holds the selected network adaptor as an XML attribute with property-grid metadata; Clone goes
 * through the protected copy constructor, which rejects null and copies Nic.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BaseData
{
	[Serializable()]
	public class LanOptions : ICloneable
	{
		private	string	nic;
		
		[XmlAttribute()]
		[Category("LAN Options")]
		[DisplayName("Network Adaptor")]
		[Description("Network Adaptor")]
		public string Nic
		{
			get
			{
				return nic;
			}
			set
			{
				nic = value;
			}
		}

	public LanOptions()
	{
	}

	protected LanOptions( LanOptions obj ) : base()
	{
		if (obj == null)
		{
			throw new ArgumentNullException( "obj" );
		}

		Nic = obj.Nic;
	}
		public object Clone()
		{
			return new LanOptions( this );
		}
	
	}
}
