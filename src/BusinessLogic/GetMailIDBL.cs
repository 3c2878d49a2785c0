using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Get Mail ID: the e-mail addresses of a family's clients.
	/// </summary>
	public class GetMailIDBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public GetMailIDBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// The family's clients with a non-empty Email: ClientCode, ClientName, Email.
		/// </summary>
		/// <param name="parameters">FamilyCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("GetMailID", @"
				SELECT ClientCode, ClientName, Email FROM Client
				WHERE FamilyCode = @FamilyCode AND IFNULL(Email, '') <> ''
				ORDER BY ClientCode", parameters));
		}
	}
}
