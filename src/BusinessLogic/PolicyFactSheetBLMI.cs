using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Policy Fact Sheet: one policy with its holder and the premiums paid so far.
	/// </summary>
	public class PolicyFactSheetBLMI : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public PolicyFactSheetBLMI(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row: the vw_Policy columns, ClientName, PremiumsPaid (the installments due before NextDueDate) and TotalPremiumPaid.
		/// </summary>
		/// <param name="parameters">PolicyNo</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("PolicyFactSheet", @"
				SELECT p.*, c.ClientName,
					(SELECT COUNT(*) FROM vw_PremiumDue d WHERE d.PolicyNo = p.PolicyNo AND d.DueDate < p.NextDueDate) AS PremiumsPaid,
					(SELECT ROUND(IFNULL(SUM(d.Premium), 0), 2) FROM vw_PremiumDue d WHERE d.PolicyNo = p.PolicyNo AND d.DueDate < p.NextDueDate) AS TotalPremiumPaid
				FROM vw_Policy p
				JOIN Client c ON c.ClientCode = p.ClientCode
				WHERE p.PolicyNo = @PolicyNo", parameters));
		}
	}
}
