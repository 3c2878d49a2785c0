using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Portfolio Transaction Summary: the client's money and units in and out of each scheme in a period.
	/// </summary>
	public class PortfolioTransactionSummaryBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public PortfolioTransactionSummaryBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a scheme: SchemeName, PurchaseAmount (Purchase and SIP), RedemptionAmount (positive), NetAmount, UnitsIn, UnitsOut.
		/// </summary>
		/// <param name="parameters">ClientCode, FromDate, ToDate</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("PortfolioTransactionSummary", @"
				SELECT s.SchemeName,
					ROUND(SUM(CASE WHEN t.TranType <> 'Redemption' THEN t.Amount ELSE 0 END), 2) AS PurchaseAmount,
					ROUND(-SUM(CASE WHEN t.TranType = 'Redemption' THEN t.Amount ELSE 0 END), 2) AS RedemptionAmount,
					ROUND(SUM(t.Amount), 2) AS NetAmount,
					ROUND(SUM(CASE WHEN t.TranType <> 'Redemption' THEN t.Units ELSE 0 END), 4) AS UnitsIn,
					ROUND(-SUM(CASE WHEN t.TranType = 'Redemption' THEN t.Units ELSE 0 END), 4) AS UnitsOut
				FROM MFTransaction t
				JOIN Folio f ON f.FolioNo = t.FolioNo
				JOIN Scheme s ON s.SchemeCode = t.SchemeCode
				WHERE f.ClientCode = @ClientCode AND t.TranDate BETWEEN @FromDate AND @ToDate
				GROUP BY t.SchemeCode ORDER BY s.SchemeName", parameters));
		}
	}
}
