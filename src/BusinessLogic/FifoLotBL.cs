using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// The FIFO lot rule of the capital-gains reports: per folio and scheme, each Purchase or SIP is a
	/// lot, and each Redemption takes its units from the oldest lots first.
	/// </summary>
	public class FifoLotBL : BaseBL
	{
		/// <summary>
		/// A purchase or SIP, or what a redemption left of it.
		/// </summary>
		protected class Lot
		{
			public string FolioNo, SchemeCode, SchemeName, PurchaseDate;
			public bool IsELSS;
			public decimal Units, Cost, Nav;
		}

		/// <summary>
		/// This is a constructor
		/// </summary>
		public FifoLotBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// Plays the client's transactions dated up to upToDate, per folio and scheme in TranDate then TranId order. Each
		/// piece a redemption takes from a lot is added to realised; the lots left are returned, each
		/// with the scheme's latest NAV dated up to upToDate (0 when there is none).
		/// </summary>
		protected List<Lot> MatchLots(object clientCode, object upToDate, DataTable realised)
		{
			ProcessParameters query = new ProcessParameters();
			query["ClientCode"] = clientCode;
			query["UpToDate"] = upToDate;
			DataTable transactions = dataLibrary.GetDataTable(@"
				SELECT t.FolioNo, t.SchemeCode, s.SchemeName, s.IsELSS, t.TranDate, t.TranType, t.Units, t.Amount,
					(SELECT Nav FROM SchemeNav n WHERE n.SchemeCode = t.SchemeCode AND n.NavDate <= @UpToDate ORDER BY n.NavDate DESC LIMIT 1) AS Nav
				FROM MFTransaction t
				JOIN Folio f ON f.FolioNo = t.FolioNo
				JOIN Scheme s ON s.SchemeCode = t.SchemeCode
				WHERE f.ClientCode = @ClientCode AND t.TranDate <= @UpToDate
				ORDER BY t.FolioNo, t.SchemeCode, t.TranDate, t.TranId", query);
			List<Lot> lots = new List<Lot>();
			foreach (DataRow row in transactions.Rows)
			{
				decimal units = Convert.ToDecimal(row["Units"]);
				decimal amount = Convert.ToDecimal(row["Amount"]);
				if ((string)row["TranType"] != "Redemption")
				{
					lots.Add(new Lot { FolioNo = (string)row["FolioNo"], SchemeCode = (string)row["SchemeCode"], SchemeName = (string)row["SchemeName"], PurchaseDate = (string)row["TranDate"], IsELSS = Convert.ToInt64(row["IsELSS"]) == 1, Units = units, Cost = amount, Nav = row["Nav"] == DBNull.Value ? 0 : Convert.ToDecimal(row["Nav"]) });
					continue;
				}
				decimal left = -units;
				foreach (Lot lot in lots)
				{
					if (left <= 0)
						break;
					if (lot.FolioNo != (string)row["FolioNo"] || lot.SchemeCode != (string)row["SchemeCode"] || lot.Units <= 0)
						continue;
					decimal taken = Math.Min(lot.Units, left);
					decimal cost = lot.Cost * taken / lot.Units;
					decimal saleValue = amount * taken / units;
					int holdingDays = DaysBetween(lot.PurchaseDate, (string)row["TranDate"]);
					realised.Rows.Add(lot.FolioNo, lot.SchemeName, row["TranDate"], lot.PurchaseDate, Math.Round(taken, 4), Math.Round(cost, 2), Math.Round(saleValue, 2), Math.Round(saleValue - cost, 2), holdingDays, Term(holdingDays));
					lot.Units -= taken;
					lot.Cost -= cost;
					left -= taken;
				}
			}
			lots.RemoveAll(lot => lot.Units <= 0);
			return lots;
		}

		/// <summary>
		/// The table of realised rows that MatchLots fills.
		/// </summary>
		protected static DataTable NewRealisedTable(string tableName)
		{
			DataTable table = new DataTable(tableName);
			AddColumns(table, typeof(string), "FolioNo", "SchemeName", "RedemptionDate", "PurchaseDate");
			AddColumns(table, typeof(decimal), "Units", "Cost", "SaleValue", "GainLoss");
			AddColumns(table, typeof(int), "HoldingDays");
			AddColumns(table, typeof(string), "Term");
			return table;
		}

		/// <summary>
		/// The GainLossBL rows of one Term, in a table of the given name.
		/// </summary>
		protected DataMembers GainLossOfTerm(ProcessParameters parameters, string term, string tableName)
		{
			DataTable table = new GainLossBL(dataLibrary).ProcessData(parameters).Tables[0];
			foreach (DataRow row in table.Select("Term <> '" + term + "'"))
				table.Rows.Remove(row);
			table.TableName = tableName;
			return ToDataMembers(table);
		}

		/// <summary>
		/// Adds columns of one type, in order.
		/// </summary>
		protected static void AddColumns(DataTable table, Type type, params string[] names)
		{
			foreach (string name in names)
				table.Columns.Add(name, type);
		}

		/// <summary>
		/// Days from one yyyy-MM-dd date to another.
		/// </summary>
		protected static int DaysBetween(string fromDate, string toDate)
		{
			return (ParseDate(toDate) - ParseDate(fromDate)).Days;
		}

		/// <summary>
		/// Reads a yyyy-MM-dd date.
		/// </summary>
		protected static DateTime ParseDate(string date)
		{
			return DateTime.ParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Long past 365 days of holding, else Short.
		/// </summary>
		protected static string Term(int holdingDays)
		{
			return holdingDays > 365 ? "Long" : "Short";
		}
	}
}
