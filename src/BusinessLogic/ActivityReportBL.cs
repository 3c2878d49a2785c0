using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Activity Report: the client's transactions in a period.
	/// </summary>
	public class ActivityReportBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public ActivityReportBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// Each transaction from FromDate to ToDate, by date: TranDate, FolioNo, SchemeName, TranType, Units, Nav (Amount / Units), Amount.
		/// </summary>
		/// <param name="parameters">ClientCode, FromDate, ToDate</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("ActivityReport", @"
				SELECT t.TranDate, t.FolioNo, s.SchemeName, t.TranType, ROUND(t.Units, 4) AS Units,
					ROUND(t.Amount / t.Units, 4) AS Nav, ROUND(t.Amount, 2) AS Amount
				FROM MFTransaction t
				JOIN Folio f ON f.FolioNo = t.FolioNo
				JOIN Scheme s ON s.SchemeCode = t.SchemeCode
				WHERE f.ClientCode = @ClientCode AND t.TranDate BETWEEN @FromDate AND @ToDate
				ORDER BY t.TranDate, t.TranId", parameters));
		}
	}
}
