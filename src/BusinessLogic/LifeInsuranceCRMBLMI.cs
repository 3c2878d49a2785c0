using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Life Insurance CRM: the premiums falling due in a period over all clients, for reminders.
	/// </summary>
	public class LifeInsuranceCRMBLMI : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public LifeInsuranceCRMBLMI(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// The premiums due from FromDate to ToDate, by date: DueDate, ClientName, Email, City, PolicyNo, InsurerName, Premium.
		/// </summary>
		/// <param name="parameters">FromDate, ToDate</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("LifeInsuranceCRM", @"
				SELECT d.DueDate, c.ClientName, c.Email, c.City, d.PolicyNo, p.InsurerName, d.Premium
				FROM vw_PremiumDue d
				JOIN Client c ON c.ClientCode = d.ClientCode
				JOIN vw_Policy p ON p.PolicyNo = d.PolicyNo
				WHERE d.DueDate BETWEEN @FromDate AND @ToDate
				ORDER BY d.DueDate, d.PolicyNo", parameters));
		}
	}
}
