using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Insurer ULIP Fund Ledger: every fund transaction of one policy with its running unit balance.
	/// </summary>
	public class InsurerUlipFundLedgerBLMI : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public InsurerUlipFundLedgerBLMI(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// Each ULIP transaction of the policy by fund then date: FundName, TranDate, TranType, Units, Amount and BalanceUnits, the running units of that fund.
		/// </summary>
		/// <param name="parameters">PolicyNo</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("InsurerUlipFundLedger", @"
				SELECT f.FundName, t.TranDate, t.TranType, ROUND(t.Units, 4) AS Units, ROUND(t.Amount, 2) AS Amount,
					ROUND(SUM(t.Units) OVER (PARTITION BY t.FundCode ORDER BY t.TranDate, t.TranId), 4) AS BalanceUnits
				FROM UlipTransaction t
				JOIN UlipFund f ON f.FundCode = t.FundCode
				WHERE t.PolicyNo = @PolicyNo
				ORDER BY f.FundName, t.TranDate, t.TranId", parameters));
		}
	}
}
