using System;
using System.Xml.Serialization;

namespace BaseData
{
	/// <summary>
	/// Mon Files are used to save information between sessions.
	/// </summary>
	/// <remarks>
	/// Mon Files are used to save information between sessions.
	/// It is used to persist option and data exchange information.
	/// </remarks>
	[Serializable()]
	[XmlType( TypeName = "TSMonFile" ) ]
	public class	TSExchangeFileDef
	{
		private	TSOptionData	optionData;
		private	TSExchangeCollection	exchanges;

		public	TSOptionData OptionData
		{
			get
			{
				return optionData;
			}
			set
			{
				optionData = value;
			}
		}

		public	TSExchangeCollection Exchanges
		{
			get
			{
				return exchanges;
			}
		}

		public	TSExchangeFileDef()
		{
			OptionData = new TSOptionData();
			exchanges = new TSExchangeCollection();
		}

		public	TSExchangeFileDef( TSOptionData	optionData, TSExchangeCollection exchanges )
		{
			OptionData = optionData;
			this.exchanges = exchanges;
		}
	}
}
