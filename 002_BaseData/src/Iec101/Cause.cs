/*
 * Causes of transmission for Iec101, serialized to XML under the type name Cause101. Members with
 * an XmlEnum name are written and read by that short name, and the rest by their member name. Most
 * values are implicit, so inserting a member shifts every later member up to the next explicit
 * value.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BaseData.Iec101
{
	[XmlType( TypeName = "Cause101" )]
	public enum Cause
	{
		[Description("Not Defined")]	NotDefined = 0,
		[Description("Periodic")]	Periodic = 1,

		[Description("Background Scan")]
		[XmlEnum( Name = "Back" )]	BackgroundScan = 2,

		/// <summary>
		/// Spontaneous takes 3 by following BackgroundScan, and the implicit chain continues
		/// through Init at 4 up to File at 13.
		/// </summary>
		[Description("Spontaneous")]
		[XmlEnum( Name = "Spont" )]	Spontaneous,

		[Description("Initialized")]	Init,

		[Description("Request or Requested")]
		[XmlEnum( Name = "Req" )]	Request,

		[Description("Activation")]
		[XmlEnum( Name = "Act" )]	Activation,

		[Description("Activation Confirmation")]
		[XmlEnum( Name = "Actcon" )]	ActivationConfirmation,

		[Description("Deactivation")]
		[XmlEnum( Name = "Deact" )]	Deactivation,

		[Description("Deactivation Confirmation")]
		[XmlEnum( Name = "Deactcon" )]	DeactivationConfirmation,

		[Description("Activation Termination")]
		[XmlEnum( Name = "Actterm" )]	ActivationTermination,

		[Description("Return Info Caused by Remote Command")]
		[XmlEnum( Name = "Retrem" )]	ReturnRemoteCommand,

		[Description("Return Info Caused by Local Command")]
		[XmlEnum( Name = "Retloc" )]	ReturnLocalCommand,
		
		[Description("File Transfer")]	File,

		/// <summary>
		/// Values 14 to 19 have no member.
		/// </summary>
		[Description("General Interrogation")]
		[XmlEnum( Name = "Inrogen" )]	GeneralInterrogation = 20,

		/// <summary>
		/// A single member at 21 stands for every interrogation group, so 22 to 36 have no name and
		/// casting them gives an unnamed value.
		/// </summary>
		[Description("Interrogation Group X")]
		[XmlEnum( Name = "Inrox" )]	InterrogationGroup,
		
		[Description("General Counter Request")]
		[XmlEnum( Name = "Reqcogen" )]	GeneralCounterRequest = 37,

		[Description("Request Counter Group X")]
		[XmlEnum( Name = "Reqcox" )]	RequestCounterGroup,

		/// <summary>
		/// The explicit 44 starts the last chain: UnknownCot is 45, UnknownCommonAddress is 46 and
		/// UnknownIoa is 47.
		/// </summary>
		[Description("Unknown Type Identification")]
		[XmlEnum( Name = "Untypeid" )]	UnknownTypeIdentification = 44,

		[Description("Unknown COT")]
		[XmlEnum( Name = "Uncot" )]	UnknownCot,

		[Description("Unknown Common Address")]
		[XmlEnum( Name = "Uncomaddr" )]	UnknownCommonAddress,

		[Description("Unknown IOA")]
		[XmlEnum( Name = "Unioa" )]	UnknownIoa
	}
}
