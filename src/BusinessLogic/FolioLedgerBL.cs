using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Folio Ledger: every transaction of one folio with its running unit balance.
	/// </summary>
	public class FolioLedgerBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public FolioLedgerBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// Each transaction by scheme then date: SchemeName, TranDate, TranType, Units, Amount and BalanceUnits, the running units of that scheme in the folio.
		/// </summary>
		/// <param name="parameters">FolioNo</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("FolioLedger", @"
				SELECT s.SchemeName, t.TranDate, t.TranType, ROUND(t.Units, 4) AS Units, ROUND(t.Amount, 2) AS Amount,
					ROUND(SUM(t.Units) OVER (PARTITION BY t.SchemeCode ORDER BY t.TranDate, t.TranId), 4) AS BalanceUnits
				FROM MFTransaction t
				JOIN Scheme s ON s.SchemeCode = t.SchemeCode
				WHERE t.FolioNo = @FolioNo
				ORDER BY s.SchemeName, t.TranDate, t.TranId", parameters));
		}
	}
}
