using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Life Insurance CRM Portfolio: every client's policies in one row, largest premium first.
	/// </summary>
	public class LifeInsuranceCRMPortFolioBLMI : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public LifeInsuranceCRMPortFolioBLMI(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a client: ClientCode, ClientName, Policies, SumAssured, AnnualPremium; largest AnnualPremium first.
		/// </summary>
		/// <param name="parameters">none</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("LifeInsuranceCRMPortFolio", @"
				SELECT c.ClientCode, c.ClientName, COUNT(*) AS Policies, ROUND(SUM(p.SumAssured), 2) AS SumAssured,
					ROUND(SUM(p.AnnualPremium), 2) AS AnnualPremium
				FROM vw_Policy p
				JOIN Client c ON c.ClientCode = p.ClientCode
				GROUP BY c.ClientCode
				ORDER BY AnnualPremium DESC, c.ClientCode", parameters));
		}
	}
}
