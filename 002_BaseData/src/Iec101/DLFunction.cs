/*
 * Link-layer function codes for Iec101, tagged with Prm, Fcv and Mode attributes and with
 * Description text. The request codes (Prm true) and the response codes (Prm false) reuse the same
 * numbers, so the numeric value alone does not identify a member, and the Prm attribute is what
 * separates the two sets. For a shared value such as 0x00, ToString may return either name.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	public enum DLFunction
	{
		// Primary stations only
		[Description( "Reset Link (Confirm)" )]
		[Prm( true )]
		[Fcv( false )]
		ReqResetLink = 0,

		[Description( "Reset User (Confirm)" )]
		[Prm( true )]
		[Fcv( false )]
		ReqResetUser = 0x01,

		[Description( "Test (Confirm)" )]
		[Prm( true )]
		[Fcv( true )]
		[Mode( ModeType.Balanced )]
		ReqResetTest = 0x02,

		[Description( "User Data (Confirm)" )]
		[Prm( true )]
		[Fcv( true )]
		ReqUserDataConfirm = 0x03,

		[Description( "User Data (No Confirm)" )]
		[Prm( true )]
		[Fcv( false )]
		ReqUserData = 0x04,

		/// <summary>
		/// Codes 5 to 7 are hidden from property browsing and carry no Prm or Fcv attribute.
		/// </summary>
		[Browsable( false )]
		NotDefined5 = 0x05,

		[Browsable( false )]
		NotDefined6 = 0x06,

		[Browsable( false )]
		NotDefined7 = 0x07,

		[Description( "Access Demand" )]
		[Prm( true )]
		[Fcv( false )]
		[Mode( ModeType.Unbalanced )]
		ReqAccessDemand = 0x08,

		[Description( "Link Status (Respond)" )]
		[Prm( true )]
		[Fcv( false )]
		ReqLinkStatus = 0x09,

		[Description( "Request Class 1" )]
		[Prm( true )]
		[Fcv( true )]
		[Mode( ModeType.Unbalanced )]
		ReqClass1 = 0x0A,

		[Description( "Request Class 2" )]
		[Prm( true )]
		[Fcv( true )]
		[Mode( ModeType.Unbalanced )]
		ReqClass2 = 0x0B,

		// Secondary Stations Only
		[Description( "Ack" )]
		[Prm( false )]
		RspAck = 0x00,

		/// <summary>
		/// None of the response members carries an Fcv attribute.
		/// </summary>
		[Description( "Nack" )]
		[Prm( false )]
		RspNack = 0x01,

		[Description( "User Data" )]
		[Prm( false )]
		[Mode( ModeType.Unbalanced )]
		RspUserData = 0x08,

		[Description( "Data not Avaliable" )]
		[Prm( false )]
		[Mode( ModeType.Unbalanced )]
		RspNoData = 0x09,

		/// <summary>
		/// Shares 0x0B with ReqClass2.
		/// </summary>
		[Description( "Status of Link" )]
		[Prm( false )]
		RspLinkStatus = 0x0B,

		[Description( "Link Service Not Functioning" )]
		[Prm( false )]
		RspLinkServiceNotFunctioning = 0x0E,

		[Description( "Link Service Not Implemented" )]
		[Prm( false )]
		RspLinkServiceNotImplemented = 0x0F,
	}
}
