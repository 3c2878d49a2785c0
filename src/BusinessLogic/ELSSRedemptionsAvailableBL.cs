using System;
using System.Data;
using System.Globalization;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// ELSS Redemptions Available: which of the client's ELSS units are past their 3-year lock-in.
	/// </summary>
	public class ELSSRedemptionsAvailableBL : FifoLotBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public ELSSRedemptionsAvailableBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// Each ELSS lot left after the transactions dated up to AsOnDate: FolioNo, SchemeName,
		/// PurchaseDate, LockInEndDate (3 years on), Units, AvailableUnits (Units once LockInEndDate is
		/// on or before AsOnDate, else 0), AvailableValue at the latest NAV dated up to AsOnDate.
		/// </summary>
		/// <param name="parameters">ClientCode, AsOnDate</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			string asOnDate = Convert.ToString(parameters["AsOnDate"]);
			DataTable table = new DataTable("ELSSRedemptionsAvailable");
			AddColumns(table, typeof(string), "FolioNo", "SchemeName", "PurchaseDate", "LockInEndDate");
			AddColumns(table, typeof(decimal), "Units", "AvailableUnits", "AvailableValue");
			foreach (Lot lot in MatchLots(parameters["ClientCode"], asOnDate, NewRealisedTable("Realised")))
			{
				if (!lot.IsELSS)
					continue;
				DateTime lockInEndDate = ParseDate(lot.PurchaseDate).AddYears(3);
				decimal availableUnits = lockInEndDate <= ParseDate(asOnDate) ? lot.Units : 0;
				table.Rows.Add(lot.FolioNo, lot.SchemeName, lot.PurchaseDate, lockInEndDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), Math.Round(lot.Units, 4), Math.Round(availableUnits, 4), Math.Round(availableUnits * lot.Nav, 2));
			}
			return ToDataMembers(table);
		}
	}
}
