/*
 * Checks the holding reports for client C001 against the shared sample database. Amounts come back
 * as double, while SIP installments, being a count, come back as long.
 */
using System.Data;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Xunit;

namespace Reports.Tests
{
	[Collection("Database")]
	public class HoldingReportTests
	{
		readonly DatabaseFixture fixture;

		public HoldingReportTests(DatabaseFixture fixture)
		{
			this.fixture = fixture;
		}

		[Fact]
		public void PortfolioAssetAllocationGivesEachSchemesShare()
		{
			DataTable table = DatabaseFixture.Run(new PortfolioAssetAllocationBridge(fixture.DataLib), "ClientCode=C001")[0];

			Assert.Equal(3, table.Rows.Count);
			Assert.Equal("Alpha Bluechip Fund", table.Rows[0]["SchemeName"]);
			// 5225 out of the total 22650 is 23.07 percent.
			Assert.Equal(5225d, table.Rows[0]["CurrentValue"]);
			Assert.Equal(23.07d, table.Rows[0]["Percentage"]);
		}

		[Fact]
		public void ComprehensivePortfolioChartSumsEachCategory()
		{
			DataTable table = DatabaseFixture.Run(new ComprehensivePortfolioChartBridge(fixture.DataLib), "ClientCode=C001")[0];

			Assert.Equal(new object[] { "Short Duration", 10500d, 11025d }, table.Rows[2].ItemArray);
		}

		[Fact]
		public void GoalwisePortfolioAddsUpTheFoliosOfAGoal()
		{
			DataTable table = DatabaseFixture.Run(new GoalwisePortfolioBridge(fixture.DataLib), "ClientCode=C001")[0];

			// The gain is the value less the amount invested: 17425 - 15000 = 2425.
			Assert.Equal(new object[] { "Child Education", 15000d, 17425d, 2425d }, table.Rows[0].ItemArray);
		}

		[Fact]
		public void PortfolioExposureGivesEachAMCsShare()
		{
			DataTable table = DatabaseFixture.Run(new PortfolioExposureBridge(fixture.DataLib), "ClientCode=C001")[0];

			// Gamma AMC has the same 11025 and 48.68 as the Debt class in the asset allocation
			// test.
			Assert.Equal(new object[] { "Gamma AMC", 11025d, 48.68d }, table.Rows[2].ItemArray);
		}

		[Fact]
		public void PortfolioDetailValuesWhatIsLeftAfterARedemptionAtTheLatestNav()
		{
			DataTable table = DatabaseFixture.Run(new PortfolioDetailBridge(fixture.DataLib), "ClientCode=C001")[0];

			// 95 units at the latest Nav of 55 give 5225, and 5225 less the 2000 invested is a
			// gain of 3225.
			Assert.Equal(new object[] { "F001", "Alpha Bluechip Fund", 95d, 2000d, "2026-06-30", 55d, 5225d, 3225d }, table.Rows[0].ItemArray);
		}

		[Fact]
		public void PortfolioSummaryGivesTheAbsoluteReturn()
		{
			DataTable table = DatabaseFixture.Run(new PortfolioSummaryBridge(fixture.DataLib), "ClientCode=C001")[0];

			// The gain is 22650 - 17000 = 5650, and 5650 / 17000 = 33.235..., which rounds to
			// 33.24.
			Assert.Equal(new object[] { 17000d, 22650d, 5650d, 33.24d }, table.Rows[0].ItemArray);
		}

		[Fact]
		public void PortfolioPresentationHoldsTheSummaryAllocationAndDetail()
		{
			DataTableCollection tables = DatabaseFixture.Run(new PortfolioPresentationBridge(fixture.DataLib), "ClientCode=C001");

			// The presentation must keep its three tables in this order and under these names.
			Assert.Equal(new[] { "PortfolioSummary", "AssetAllocation", "PortfolioDetail" }, new[] { tables[0].TableName, tables[1].TableName, tables[2].TableName });
			Assert.Equal(22650d, tables[0].Rows[0]["CurrentValue"]);
			Assert.Equal(3, tables[2].Rows.Count);
		}

		[Fact]
		public void SIPValuationValuesOnlyTheSIPUnits()
		{
			DataTable table = DatabaseFixture.Run(new SIPValuationBridge(fixture.DataLib), "ClientCode=C001")[0];

			// 2 SIP installments totalling 2000 bought 45 units. At a Nav of 55 those units are
			// worth 2475, a gain of 475.
			Assert.Equal(new object[] { "Alpha Bluechip Fund", 2L, 2000d, 45d, 55d, 2475d, 475d }, table.Rows[0].ItemArray);
		}
	}
}
