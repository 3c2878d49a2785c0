using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// PAN Registration Letter: the client's details for each folio, to register the PAN with its AMC.
	/// </summary>
	public class PANRegistrationLetterBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public PANRegistrationLetterBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a folio of the client: ClientName, PAN, Address, City, PinCode, AMCName (of the folio's schemes), FolioNo.
		/// </summary>
		/// <param name="parameters">ClientCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("PANRegistrationLetter", @"
				SELECT c.ClientName, c.PAN, c.Address, c.City, c.PinCode,
					(SELECT GROUP_CONCAT(DISTINCT s.AMCName) FROM MFTransaction t JOIN Scheme s ON s.SchemeCode = t.SchemeCode
						WHERE t.FolioNo = f.FolioNo) AS AMCName,
					f.FolioNo
				FROM Folio f
				JOIN Client c ON c.ClientCode = f.ClientCode
				WHERE f.ClientCode = @ClientCode
				ORDER BY f.FolioNo", parameters));
		}
	}
}
