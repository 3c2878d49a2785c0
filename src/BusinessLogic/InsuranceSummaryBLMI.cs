using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Insurance Summary: the client's policies.
	/// </summary>
	public class InsuranceSummaryBLMI : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public InsuranceSummaryBLMI(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a policy: PolicyNo, InsurerName, ProductName, PlanType, SumAssured, Premium, PremiumFrequency, AnnualPremium, CommencementDate, MaturityDate, MaturityAmount.
		/// </summary>
		/// <param name="parameters">ClientCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("InsuranceSummary", @"
				SELECT PolicyNo, InsurerName, ProductName, PlanType, SumAssured, Premium, PremiumFrequency,
					ROUND(AnnualPremium, 2) AS AnnualPremium, CommencementDate, MaturityDate, MaturityAmount
				FROM vw_Policy WHERE ClientCode = @ClientCode
				ORDER BY PolicyNo", parameters));
		}
	}
}
