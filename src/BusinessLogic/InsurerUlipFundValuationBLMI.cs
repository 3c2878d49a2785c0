using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Insurer ULIP Fund Valuation: the client's ULIP fund units at each fund's latest NAV.
	/// </summary>
	public class InsurerUlipFundValuationBLMI : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public InsurerUlipFundValuationBLMI(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a policy and fund with units left: PolicyNo, FundName, Units, NavDate, Nav (latest), Value and its Percentage of the client's total fund value.
		/// </summary>
		/// <param name="parameters">ClientCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("InsurerUlipFundValuation", @"
				SELECT PolicyNo, FundName, Units, NavDate, Nav, ROUND(Units * Nav, 2) AS Value,
					ROUND(100.0 * Units * Nav / SUM(Units * Nav) OVER (), 2) AS Percentage
				FROM (SELECT t.PolicyNo, f.FundName, ROUND(SUM(t.Units), 4) AS Units, n.NavDate, n.Nav
					FROM UlipTransaction t
					JOIN Policy p ON p.PolicyNo = t.PolicyNo
					JOIN UlipFund f ON f.FundCode = t.FundCode
					LEFT JOIN UlipNav n ON n.FundCode = t.FundCode AND n.NavDate = (SELECT MAX(NavDate) FROM UlipNav WHERE FundCode = t.FundCode)
					WHERE p.ClientCode = @ClientCode
					GROUP BY t.PolicyNo, t.FundCode
					HAVING ROUND(SUM(t.Units), 4) > 0)
				ORDER BY PolicyNo, FundName", parameters));
		}
	}
}
