using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// SIP Valuation: what the client's SIP installments are worth at the latest NAV.
	/// </summary>
	public class SIPValuationBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public SIPValuationBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a scheme with SIP transactions: SchemeName, Installments, SIPAmount, SIPUnits, Nav, CurrentValue (SIPUnits x latest Nav), GainLoss.
		/// </summary>
		/// <param name="parameters">ClientCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("SIPValuation", @"
				SELECT SchemeName, Installments, SIPAmount, SIPUnits, Nav, ROUND(SIPUnits * Nav, 2) AS CurrentValue,
					ROUND(SIPUnits * Nav - SIPAmount, 2) AS GainLoss
				FROM (SELECT s.SchemeName, COUNT(*) AS Installments, ROUND(SUM(t.Amount), 2) AS SIPAmount, ROUND(SUM(t.Units), 4) AS SIPUnits,
						(SELECT Nav FROM SchemeNav n WHERE n.SchemeCode = t.SchemeCode ORDER BY NavDate DESC LIMIT 1) AS Nav
					FROM MFTransaction t
					JOIN Folio f ON f.FolioNo = t.FolioNo
					JOIN Scheme s ON s.SchemeCode = t.SchemeCode
					WHERE f.ClientCode = @ClientCode AND t.TranType = 'SIP'
					GROUP BY t.SchemeCode)
				ORDER BY SchemeName", parameters));
		}
	}
}
