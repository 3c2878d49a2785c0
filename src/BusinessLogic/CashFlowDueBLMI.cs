using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Cash Flow Due: the client's premiums and maturities falling due in a period.
	/// </summary>
	public class CashFlowDueBLMI : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public CashFlowDueBLMI(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// Each cash flow from FromDate to ToDate, by date: FlowDate, PolicyNo, ProductName, InsurerName, FlowType, Amount (positive).
		/// </summary>
		/// <param name="parameters">ClientCode, FromDate, ToDate</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("CashFlowDue", @"
				SELECT c.FlowDate, c.PolicyNo, p.ProductName, p.InsurerName, c.FlowType, ROUND(ABS(c.Amount), 2) AS Amount
				FROM vw_CashFlow c
				JOIN vw_Policy p ON p.PolicyNo = c.PolicyNo
				WHERE c.ClientCode = @ClientCode AND c.FlowDate BETWEEN @FromDate AND @ToDate
				ORDER BY c.FlowDate, c.PolicyNo", parameters));
		}
	}
}
