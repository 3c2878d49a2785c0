using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Consolidated Invest Chart: what a family invested and redeemed, year by year.
	/// </summary>
	public class ConsolidatedInvestChartBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public ConsolidatedInvestChartBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a calendar year over all the family's clients: Year, Invested, Redeemed (positive), NetInvested, CumulativeNetInvested.
		/// </summary>
		/// <param name="parameters">FamilyCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("ConsolidatedInvestChart", @"
				SELECT Year, Invested, Redeemed, ROUND(Invested - Redeemed, 2) AS NetInvested,
					ROUND(SUM(Invested - Redeemed) OVER (ORDER BY Year), 2) AS CumulativeNetInvested
				FROM (SELECT CAST(strftime('%Y', t.TranDate) AS INTEGER) AS Year,
						ROUND(SUM(CASE WHEN t.TranType <> 'Redemption' THEN t.Amount ELSE 0 END), 2) AS Invested,
						ROUND(-SUM(CASE WHEN t.TranType = 'Redemption' THEN t.Amount ELSE 0 END), 2) AS Redeemed
					FROM MFTransaction t
					JOIN Folio f ON f.FolioNo = t.FolioNo
					JOIN Client c ON c.ClientCode = f.ClientCode
					WHERE c.FamilyCode = @FamilyCode
					GROUP BY Year)
				ORDER BY Year", parameters));
		}
	}
}
