using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Mailing Label: a postal label for each client with an address.
	/// </summary>
	public class MailingLabelBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public MailingLabelBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// Each client with an Address, by PinCode then ClientName: ClientName and a three-line Label of name, address and "City - PinCode".
		/// </summary>
		/// <param name="parameters">none</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("MailingLabel", @"
				SELECT ClientName, ClientName || char(10) || Address || char(10) || City || ' - ' || PinCode AS Label
				FROM Client WHERE IFNULL(Address, '') <> ''
				ORDER BY PinCode, ClientName", parameters));
		}
	}
}
