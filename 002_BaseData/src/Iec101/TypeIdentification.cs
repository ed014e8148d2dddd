/*
 * Type identification codes for Iec101 messages, with explicit numbers, Description text and the
 * XML type name TypeIdent101. Every M_ member except M_Not_Defined carries a Class attribute, and
 * the codes 58 to 64 and 107 carry a ProtocolSpecific tag naming IEC 60870-5-104. The members are
 * not declared in numeric order, and many numbers between them have no member, so casting such a
 * number gives a value with no name.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description("Type Identification")]
	[XmlType(TypeName = "TypeIdent101")]
	public enum TypeIdentification
	{
		/// <summary>
		/// M_Not_Defined at 0 is the default value and carries no Class attribute.
		/// </summary>
		[Description("Not Defined")] M_Not_Defined = 0,
		/// <summary>
		/// Up to code 16, each odd untagged type is Class2 and the even time-tagged type after it
		/// is Class1; for example, M_SP_NA_1 (1) is Class2 and M_SP_TA_1 (2) is Class1.
		/// </summary>
		[Class( ClassType.Class2 )][Description("Single-Point")] M_SP_NA_1 = 1,
		[Class( ClassType.Class1 )][Description("Single-Point Time Tagged")] M_SP_TA_1 = 2,
		[Class( ClassType.Class2 )][Description("Double-Point")] M_DP_NA_1 = 3,
		[Class( ClassType.Class1 )][Description("Double-Point Time Tagged")] M_DP_TA_1 = 4,
		[Class( ClassType.Class2 )][Description("Step Position")] M_ST_NA_1 = 5,
		[Class( ClassType.Class1 )][Description("Step Position Time Tagged")] M_ST_TA_1 = 6,
		[Class( ClassType.Class2 )][Description("Bit String 32-bit")] M_BO_NA_1 = 7,
		[Class( ClassType.Class1 )][Description("Bit String 32-bit Time Tagged")] M_BO_TA_1 = 8,
		[Class( ClassType.Class2 )][Description("Measurand Normalized")] M_ME_NA_1 = 9,
		[Class( ClassType.Class1 )][Description("Measurand Normalized Time Tagged")] M_ME_TA_1 = 10,
		[Class( ClassType.Class2 )][Description("Measurand Scaled")] M_ME_NB_1 = 11,
		[Class( ClassType.Class1 )][Description("Measurand Scaled Time Tagged")] M_ME_TB_1 = 12,
		[Class( ClassType.Class2 )][Description("Measurand Float")] M_ME_NC_1 = 13,
		[Class( ClassType.Class1 )][Description("Measurand Float Time Tagged")] M_ME_TC_1 = 14,
		[Class( ClassType.Class2 )][Description("Integrated Totals")] M_IT_NA_1 = 15,
		[Class( ClassType.Class1 )][Description("Integrated Totals Time Tagged")] M_IT_TA_1 = 16,
		/// <summary>
		/// From 17 to 19 each member is Class1, which breaks the odd and even pairing above.
		/// </summary>
		[Class( ClassType.Class1 )][Description("Event of Protection Equipment")] M_EP_TA_1 = 17,
		[Class( ClassType.Class1 )][Description("Packed Event of Protection Equipment")] M_EP_TB_1 = 18,
		[Class( ClassType.Class1 )][Description("Packed Output Circuit Info of Protection Equipment")] M_EP_TC_1 = 19,
		/// <summary>
		/// Codes 20 and 21 go back to Class2; 22 to 29 have no member.
		/// </summary>
		[Class( ClassType.Class2 )][Description("Packed Single-Point Info with Status Change Detection")] M_PS_NA_1 = 20,
		[Class( ClassType.Class2 )][Description("Measurand value, Normalized w/o Quality")] M_ME_ND_1 = 21,
		/// <summary>
		/// Codes 30 to 40 are the 7-byte time-tagged forms, all Class1; 41 to 44 have no member.
		/// </summary>
		[Class( ClassType.Class1 )][Description("Single-Point Time Tagged (7 byte)")] M_SP_TB_1 = 30,
		[Class( ClassType.Class1 )][Description("Double-Point Time Tagged (7 byte)")] M_DP_TB_1 = 31,
		[Class( ClassType.Class1 )][Description("Step Position Time Tagged (7 byte)")] M_ST_TB_1 = 32,
		[Class( ClassType.Class1 )][Description("Bit String 32-bit Time Tagged (7 byte)")] M_BO_TB_1 = 33,
		[Class( ClassType.Class1 )][Description("Measurand Normalized Time Tagged (7 byte)")] M_ME_TD_1 = 34,
		[Class( ClassType.Class1 )][Description("Measurand Scaled Time Tagged (7 byte)")] M_ME_TE_1 = 35,
		[Class( ClassType.Class1 )][Description("Measurand Float Time Tagged (7 byte)")] M_ME_TF_1 = 36,
		[Class( ClassType.Class1 )][Description("Integrated Totals Time Tagged (7 byte)")] M_IT_TB_1 = 37,
		[Class( ClassType.Class1 )][Description("Event of Protection Equipment (7 byte)")] M_EP_TD_1 = 38,
		[Class( ClassType.Class1 )][Description("Packed Event of Protection Equipment (7 byte)")] M_EP_TE_1 = 39,
		[Class( ClassType.Class1 )][Description("Packed Output Circuit Info of Protection Equipment (7 byte)")] M_EP_TF_1 = 40,
		
		/// <summary>
		/// The command types from 45 on carry no Class attribute.
		/// </summary>
		[Description("Single Command")] C_SC_NA_1 = 45,
		[Description("Double Command")] C_DC_NA_1 = 46,
		[Description("Regulating Step Command")] C_RC_NA_1 = 47,
		[Description("Set Point Command, Normalized")] C_SE_NA_1 = 48,
		[Description("Set Point Command, Scaled")] C_SE_NB_1 = 49,
		[Description("Set Point Command, Float")] C_SE_NC_1 = 50,
		/// <summary>
		/// Codes 52 to 57 have no member.
		/// </summary>
		[Description("Bit Stream of 32 bits")] C_BO_NA_1 = 51,

		/// <summary>
		/// Each time-tagged command code is its plain command code from 45 to 51 plus 13; for
		/// example, C_SC_NA_1 is 45 and C_SC_TA_1 is 58, and C_BO_NA_1 is 51 and C_BO_TA_1 is 64.
		/// </summary>
		[Description("Single Command Time Tagged" ), ProtocolSpecific( "IEC 60870-5-104" )] C_SC_TA_1 = 58,
		[Description("Double Command Time Tagged" ), ProtocolSpecific( "IEC 60870-5-104" )] C_DC_TA_1 = 59,
		[Description("Regulating Step Command Time Tagged" ), ProtocolSpecific( "IEC 60870-5-104" )] C_RC_TA_1 = 60,
		[Description("Set Point Command, Normalized Time Tagged" ), ProtocolSpecific( "IEC 60870-5-104" )] C_SE_TA_1 = 61,
		[Description("Set Point Command, Scaled Time Tagged" ), ProtocolSpecific( "IEC 60870-5-104" )] C_SE_TB_1 = 62,
		[Description("Set Point Command, Float Time Tagged" ), ProtocolSpecific( "IEC 60870-5-104" )] C_SE_TC_1 = 63,
		[Description("Bit Stream of 32 bits Time Tagged" ), ProtocolSpecific( "IEC 60870-5-104" )] C_BO_TA_1 = 64,

		/// <summary>
		/// C_TS_TA_1 is declared here at 107, ahead of 70; Enum.GetValues still sorts by value and
		/// places it after C_CD_NA_1 at 106.
		/// </summary>
		[Description("Test Command Time Tagged" ), ProtocolSpecific( "IEC 60870-5-104" )] C_TS_TA_1 = 107,

		/// <summary>
		/// From 70 on, only M_EI_NA_1 and C_CS_NA_1 carry a Class attribute, and both are Class1.
		/// </summary>
		[Description("End of Initialization"), Class( ClassType.Class1 )] M_EI_NA_1 = 70,
		/// <summary>
		/// Numbers 71 to 99 have no member; the commands here run from 100 to 106.
		/// </summary>
		[Description("Interrogation Command")] C_IC_NA_1 = 100,
		[Description("Counter Interrogation Command")] C_CI_NA_1 = 101,
		[Description("Read Command")] C_RD_NA_1 = 102,
		[Description("Clock Synch Command"), Class( ClassType.Class1 )] C_CS_NA_1 = 103,
		[Description("Test Command")] C_TS_NA_1 = 104,
		[Description("Reset Process Command")] C_RP_NA_1 = 105,
		[Description("Delay Acquisition Command")] C_CD_NA_1 = 106,
		/// <summary>
		/// Parameter codes run from 110 to 113 and file transfer codes from 120 to 126; 114 to 119
		/// have no member.
		/// </summary>
		[Description("Parameter of Measurand Normalized")] P_ME_NA_1 = 110,
		[Description("Parameter of Measurand Scaled")] P_ME_NB_1 = 111,
		[Description("Parameter of Measurand Float")] P_ME_NC_1 = 112,
		[Description("Parameter activation" )] P_AC_NA_1 = 113,
		[Description("File Ready")] F_FR_NA_1 = 120,
		[Description("Section Ready")] F_SR_NA_1 = 121,
		[Description("Call Directory")] F_SC_NA_1 = 122,
		[Description("Last Section")] F_LS_NA_1 = 123,
		[Description("Ack File")] F_AF_NA_1 = 124,
		[Description("Segment")] F_SG_NA_1 = 125,
		[Description("Directory")] F_DR_TA_1 = 126,
	}
}
