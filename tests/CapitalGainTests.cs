/*
 * Checks the realised-gain reports, the provisional redemption and the ELSS lock-in against the
 * shared sample data. Redemptions are matched to the oldest lots first. Two tests build their own
 * small databases from TwoLots: one tests the 365-day term boundary, the other a redemption that
 * falls before the report period.
 */
using System.Data;
using System.Globalization;
using System.Linq;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Xunit;

namespace Reports.Tests
{
	[Collection("Database")]
	public class CapitalGainTests
	{
		readonly DatabaseFixture fixture;

		public CapitalGainTests(DatabaseFixture fixture)
		{
			this.fixture = fixture;
		}

		/// <summary>
		/// One folio of one scheme: two lots, 366 and 365 days before a redemption of 150 units that
		/// takes all of the first and half of the second.
		/// </summary>
		const string TwoLots = @"
			INSERT INTO Client (ClientCode) VALUES ('X1');
			INSERT INTO Folio VALUES ('FX', 'X1', 'Test');
			INSERT INTO Scheme VALUES ('SX', 'Test Fund', 'Test AMC', 'Equity', 'ELSS', 1);
			INSERT INTO MFTransaction (FolioNo, SchemeCode, TranDate, TranType, Units, Amount) VALUES
				('FX', 'SX', '2023-03-01', 'Purchase', 100, 1000),
				('FX', 'SX', '2023-03-02', 'Purchase', 100, 1500),
				('FX', 'SX', '2024-03-01', 'Redemption', -150, -3000);";

		[Fact]
		public void GainLossSplitsARedemptionOverTheOldestLots()
		{
			// Both rows sell at 50 a unit (10000 / 200 and 2500 / 50). From 2023-01-10 to
			// 2025-03-10 is 790 days, counting the 2024 leap day, so that row is Long; 181 days is
			// Short.
			DataTable table = DatabaseFixture.Run(new GainLossBridge(fixture.DataLib), "ClientCode=C001", "FromDate=2025-01-01", "ToDate=2025-12-31")[0];

			Assert.Equal(new object[] { "F001", "Alpha Bluechip Fund", "2025-03-10", "2023-01-10", 200m, 8000m, 10000m, 2000m, 790, "Long" }, table.Rows[0].ItemArray);
			Assert.Equal(new object[] { "F001", "Alpha Bluechip Fund", "2025-03-10", "2024-09-10", 50m, 2250m, 2500m, 250m, 181, "Short" }, table.Rows[1].ItemArray);
		}

		[Fact]
		public void GainLossBridgeMIUsesTheSameGainLoss()
		{
			DataTable table = DatabaseFixture.Run(new GainLossBridgeMI(fixture.DataLib), "ClientCode=C002", "FromDate=2025-01-01", "ToDate=2025-12-31")[0];

			Assert.Equal(25m, Assert.Single(table.Rows.Cast<DataRow>())["GainLoss"]);
		}

		[Fact]
		public void ShortTermAndLongTermTakeTheirTermsRows()
		{
			DataRow shortTerm = Assert.Single(DatabaseFixture.Run(new ShortTermGainLossBridge(fixture.DataLib), "ClientCode=C001", "FromDate=2025-01-01", "ToDate=2025-12-31")[0].Rows.Cast<DataRow>());
			DataRow longTerm = Assert.Single(DatabaseFixture.Run(new LongTermBridge(fixture.DataLib), "ClientCode=C001", "FromDate=2025-01-01", "ToDate=2025-12-31")[0].Rows.Cast<DataRow>());

			// These are the same two rows the first test checks, one for each term.
			Assert.Equal(250m, shortTerm["GainLoss"]);
			Assert.Equal(2000m, longTerm["GainLoss"]);
		}

		[Fact]
		public void ProvisionalRedemptionValuesTheLotsLeftAtTheNavOfTheDate()
		{
			DataTable table = DatabaseFixture.Run(new ProvisionalRedemptionBridge(fixture.DataLib), "ClientCode=C001", "AsOnDate=2026-01-15")[0];

			Assert.Equal(7, table.Rows.Count);
			// The 2024-09-10 lot keeps the 50 units left after the 2025-03-10 redemption, at a
			// cost of 2250. At a Nav of 50 they are worth 2500, and by 2026-01-15 they have been
			// held 492 days.
			Assert.Equal(new object[] { "F001", "Alpha Bluechip Fund", "2024-09-10", 50m, 2250m, 50m, 2500m, 250m, 492, "Long" }, table.Rows[0].ItemArray);
		}

		[Fact]
		public void ELSSUnitsUnlockOnTheLockInEndDate()
		{
			DataTable before = DatabaseFixture.Run(new ELSSRedemptionsAvailableBridge(fixture.DataLib), "ClientCode=C001", "AsOnDate=2025-03-31")[0];
			DataTable on = DatabaseFixture.Run(new ELSSRedemptionsAvailableBridge(fixture.DataLib), "ClientCode=C001", "AsOnDate=2025-04-01")[0];

			// Units bought on 2022-04-01 stay locked until 2025-04-01, so none are available the
			// day before, and on that date all 100 are available, worth 2800.
			Assert.Equal(new object[] { "F002", "Beta Tax Saver Fund", "2022-04-01", "2025-04-01", 100m, 0m, 0m }, before.Rows[0].ItemArray);
			Assert.Equal(new object[] { 100m, 2800m }, new[] { on.Rows[0]["AvailableUnits"], on.Rows[0]["AvailableValue"] });
			Assert.Equal(0m, on.Rows[1]["AvailableUnits"]);
		}

		[Fact]
		public void ELSSLockInEndDateStaysGregorianUnderAThaiCulture()
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			// The Thai culture's default calendar is Buddhist, so a date formatted with the
			// current culture would not show the year 2025. The finally block puts the culture
			// back for the tests that run after this one.
			CultureInfo.CurrentCulture = new CultureInfo("th-TH");
			try
			{
				DataTable table = DatabaseFixture.Run(new ELSSRedemptionsAvailableBridge(fixture.DataLib), "ClientCode=C001", "AsOnDate=2025-04-01")[0];

				Assert.Equal("2025-04-01", table.Rows[0]["LockInEndDate"]);
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void AHoldingOfMoreThan365DaysIsLongAndOfExactly365Short()
		{
			// This test uses a database of its own, so the shared sample data stays unchanged.
			// From 2023-03-01 to 2024-03-01 is 366 days because it spans the leap day, so that lot
			// is Long, while the next day's lot is held 365 days and stays Short. The redemption
			// pays 20 a unit: 100 units give 2000 against a cost of 1000, and 50 units give 1000
			// against half of 1500.
			DataTable table = DatabaseFixture.Run(new GainLossBridge(DatabaseFixture.Create(TwoLots)), "ClientCode=X1", "FromDate=2024-01-01", "ToDate=2024-12-31")[0];

			Assert.Equal(new object[] { 100m, 1000m, 2000m, 1000m, 366, "Long" }, table.Rows[0].ItemArray.Skip(4));
			Assert.Equal(new object[] { 50m, 750m, 1000m, 250m, 365, "Short" }, table.Rows[1].ItemArray.Skip(4));
		}

		[Fact]
		public void ARedemptionBeforeFromDateStillUsesUpTheOldestLots()
		{
			Bralerio.Shared.DataAccess.DataLib dataLib = DatabaseFixture.Create(TwoLots + @"
				INSERT INTO MFTransaction (FolioNo, SchemeCode, TranDate, TranType, Units, Amount) VALUES ('FX', 'SX', '2025-06-01', 'Redemption', -20, -500);");

			DataTable table = DatabaseFixture.Run(new GainLossBridge(dataLib), "ClientCode=X1", "FromDate=2025-01-01", "ToDate=2025-12-31")[0];

			// The 2024 redemption used up the first lot and half of the second. The 2025
			// redemption therefore takes its 20 units from the 2023-03-02 lot at 15 a unit: cost
			// 300, sale 500, gain 200.
			Assert.Equal(new object[] { "2025-06-01", "2023-03-02", 20m, 300m, 500m, 200m }, Assert.Single(table.Rows.Cast<DataRow>()).ItemArray.Skip(2).Take(6));
		}
	}
}
