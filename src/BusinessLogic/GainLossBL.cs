using System;
using System.Data;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Gain Loss: the capital gains the client realised in a period, lot by lot (FIFO).
	/// </summary>
	public class GainLossBL : FifoLotBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public GainLossBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// The realised rows of the redemptions dated from FromDate to ToDate, lots matched over all the
		/// client's transactions up to ToDate: FolioNo, SchemeName, RedemptionDate, PurchaseDate, Units,
		/// Cost, SaleValue, GainLoss, HoldingDays, Term.
		/// </summary>
		/// <param name="parameters">ClientCode, FromDate, ToDate</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			string fromDate = Convert.ToString(parameters["FromDate"]);
			DataTable realised = NewRealisedTable("GainLoss");
			MatchLots(parameters["ClientCode"], parameters["ToDate"], realised);
			foreach (DataRow row in realised.Select())
			{
				if (string.CompareOrdinal((string)row["RedemptionDate"], fromDate) < 0)
					realised.Rows.Remove(row);
			}
			return ToDataMembers(realised);
		}
	}
}
