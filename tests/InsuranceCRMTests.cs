/*
 * Exercises the life-insurance CRM and ULIP fund reports. Each test runs a bridge through
 * DatabaseFixture.Run with "Name=value" parameter strings, then checks the returned tables against
 * the fixture's sample data. Every test but the last uses the DataLib of the shared fixture. The
 * last builds its own in-memory database and reaches the bridge through the DATALIB_CONNECTION
 * environment variable instead.
 */
using System;
using System.Data;
using System.Linq;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Xunit;

namespace Reports.Tests
{
	/// <summary>
	/// The "Database" collection gives these tests one shared DatabaseFixture and keeps them from
	/// running in parallel with other classes in the same collection.
	/// </summary>
	[Collection("Database")]
	public class InsuranceCRMTests
	{
		readonly DatabaseFixture fixture;

		public InsuranceCRMTests(DatabaseFixture fixture)
		{
			this.fixture = fixture;
		}

		[Fact]
		public void LifeInsuranceCRMListsThePremiumsDueOfAllClients()
		{
			DataTable table = DatabaseFixture.Run(new LifeInsuranceCRMBridgeMI(fixture.DataLib), "FromDate=2026-03-11", "ToDate=2026-03-31")[0];

			Assert.Equal(new object[] { "POL1", "POL6" }, table.Rows.Cast<DataRow>().Select(row => row["PolicyNo"]));
			// The second due row is checked whole; its third column is expected as an empty
			// string, not DBNull.
			Assert.Equal(new object[] { "2026-03-20", "Vikram Rao", "", "Bengaluru", "POL6", "Secure Life", 8000d }, table.Rows[1].ItemArray);
		}

		[Fact]
		public void LifeInsuranceCRMPortFolioPutsTheLargestAnnualPremiumFirst()
		{
			DataTable table = DatabaseFixture.Run(new LifeInsuranceCRMPortFolioBridgeMI(fixture.DataLib))[0];

			Assert.Equal(new object[] { "C001", "C003", "C002" }, table.Rows.Cast<DataRow>().Select(row => row["ClientCode"]));
			Assert.Equal(new object[] { "C001", "Asha Rao", 3L, 6100000d, 122000d }, table.Rows[0].ItemArray);
		}

		[Fact]
		public void LifeInsuranceCRMPremiumCalendarTotalsAMonthOverTwoClients()
		{
			DataTable table = DatabaseFixture.Run(new LifeInsuranceCRMPremiumCalendarBridgeMI(fixture.DataLib), "Year=2026")[0];

			Assert.Equal(12, table.Rows.Count);
			Assert.Equal(new object[] { 3L, 3L, 38000d }, table.Rows[2].ItemArray);
		}

		[Fact]
		public void InsurerUlipFundLedgerRunsTheUnitBalanceOfEachFund()
		{
			DataTable table = DatabaseFixture.Run(new InsurerUlipFundLedgerBridgeMI(fixture.DataLib), "PolicyNo=POL3")[0];

			// The balance runs over the fund rows in order: 100, then +200 to 300, −10 to 290, and
			// +200 to 490.
			Assert.Equal(new object[] { 100d, 300d, 290d, 490d }, table.Rows.Cast<DataRow>().Select(row => row["BalanceUnits"]));
		}

		[Fact]
		public void InsurerUlipFundValuationValuesEachFundAtItsLatestNav()
		{
			DataTable table = DatabaseFixture.Run(new InsurerUlipFundValuationBridgeMI(fixture.DataLib), "ClientCode=C001")[0];

			// The value is units times the latest NAV: 490 × 16 = 7840, which uses the same 490
			// units the ledger test ends on.
			Assert.Equal(new object[] { "POL3", "Secure Equity Fund", 490d, "2026-06-30", 16d, 7840d, 87.21d }, table.Rows[1].ItemArray);
		}

		[Fact]
		public void LIDigitalHandbookHoldsTheClientPoliciesAndFunds()
		{
			// The handbook returns several tables, and they are looked up by name rather than by
			// position.
			DataTableCollection tables = DatabaseFixture.Run(new LIDigitalHandbookBridge(fixture.DataLib), "ClientCode=C001");

			Assert.Equal("Asha Rao", tables["Client"].Rows[0]["ClientName"]);
			Assert.Equal(3, tables["InsuranceSummary"].Rows.Count);
			Assert.Equal(12.79d, tables["InsurerUlipFundValuation"].Rows[0]["Percentage"]);
		}

		[Fact]
		public void AParameterlessMIBridgeWorksOnTheDatabaseOfDATALIB_CONNECTION()
		{
			const string connectionString = "Data Source=parameterless;Mode=Memory;Cache=Shared";
			DataLib keepOpen = DatabaseFixture.Create(DatabaseFixture.SampleData, connectionString);
			// The variable is set only after the database exists, so the bridge built without a
			// DataLib is pointed at this in-memory database.
			Environment.SetEnvironmentVariable("DATALIB_CONNECTION", connectionString);

			DataTable table = DatabaseFixture.Run(new LifeInsuranceCRMPortFolioBridgeMI())[0];

			Assert.Equal(3, table.Rows.Count);
			// keepOpen is kept reachable up to here because a shared-cache in-memory database
			// lasts only while some connection to it is open.
			GC.KeepAlive(keepOpen);
		}
	}
}
