using System;
using System.Data;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Provisional Redemption: the gain on each lot the client holds, as if redeemed on a date.
	/// </summary>
	public class ProvisionalRedemptionBL : FifoLotBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public ProvisionalRedemptionBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// Each lot left after the transactions dated up to AsOnDate, redeemed on AsOnDate at the
		/// scheme's latest NAV dated up to then: FolioNo, SchemeName, PurchaseDate, Units, Cost, Nav,
		/// SaleValue, GainLoss, HoldingDays, Term.
		/// </summary>
		/// <param name="parameters">ClientCode, AsOnDate</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			string asOnDate = Convert.ToString(parameters["AsOnDate"]);
			DataTable table = new DataTable("ProvisionalRedemption");
			AddColumns(table, typeof(string), "FolioNo", "SchemeName", "PurchaseDate");
			AddColumns(table, typeof(decimal), "Units", "Cost", "Nav", "SaleValue", "GainLoss");
			AddColumns(table, typeof(int), "HoldingDays");
			AddColumns(table, typeof(string), "Term");
			foreach (Lot lot in MatchLots(parameters["ClientCode"], asOnDate, NewRealisedTable("Realised")))
			{
				decimal saleValue = lot.Units * lot.Nav;
				int holdingDays = DaysBetween(lot.PurchaseDate, asOnDate);
				table.Rows.Add(lot.FolioNo, lot.SchemeName, lot.PurchaseDate, Math.Round(lot.Units, 4), Math.Round(lot.Cost, 2), lot.Nav, Math.Round(saleValue, 2), Math.Round(saleValue - lot.Cost, 2), holdingDays, Term(holdingDays));
			}
			return ToDataMembers(table);
		}
	}
}
