using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Policy Current Status: where each of the client's policies stands on a date.
	/// </summary>
	public class PolicyCurrentStatusBLMI : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public PolicyCurrentStatusBLMI(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a policy: PolicyNo, ProductName, NextDueDate, MaturityDate, Status: Matured once AsOnDate reaches MaturityDate; else Fully Paid when NextDueDate reaches PremiumEndDate; else Lapsed past 30 days of grace after NextDueDate; else In Force.
		/// </summary>
		/// <param name="parameters">ClientCode, AsOnDate</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("PolicyCurrentStatus", @"
				SELECT PolicyNo, ProductName, NextDueDate, MaturityDate,
					CASE WHEN @AsOnDate >= MaturityDate THEN 'Matured'
						WHEN NextDueDate >= PremiumEndDate THEN 'Fully Paid'
						WHEN @AsOnDate > date(NextDueDate, '+30 days') THEN 'Lapsed'
						ELSE 'In Force' END AS Status
				FROM vw_Policy WHERE ClientCode = @ClientCode
				ORDER BY PolicyNo", parameters));
		}
	}
}
