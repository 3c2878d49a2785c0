/*
 * Checks the policy-level reports against the shared sample database: summaries, charts, cash-flow
 * schedules, premium calendars, status and fact sheets. Most tests run a bridge with "Name=value"
 * parameters and read its first table, or read the tables by position. One test extends the sample
 * SQL with two policies that start at month ends. Another calls ProcessData directly to see how a
 * missing parameter is reported.
 */
using System;
using System.Data;
using System.Linq;
using Bralerio.Shared.Report;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Xunit;

namespace Reports.Tests
{
	[Collection("Database")]
	public class PolicyReportTests
	{
		readonly DatabaseFixture fixture;

		public PolicyReportTests(DatabaseFixture fixture)
		{
			this.fixture = fixture;
		}

		[Fact]
		public void InsuranceSummaryGivesAnnualPremiumAndMaturityDate()
		{
			DataTable table = DatabaseFixture.Run(new InsuranceSummaryBridgeMI(fixture.DataLib), "ClientCode=C001")[0];

			Assert.Equal(3, table.Rows.Count);
			// Skip(7) steps over the identifying columns. The last four values are the 50000
			// annual premium, the start and maturity dates 15 years apart, and 750000.
			Assert.Equal(new object[] { 50000d, "2020-03-15", "2035-03-15", 750000d }, table.Rows[0].ItemArray.Skip(7));
		}

		[Fact]
		public void ComprehensiveChartTotalsEachPlanType()
		{
			DataTable table = DatabaseFixture.Run(new ComprehensiveChartBridgeMI(fixture.DataLib), "ClientCode=C001")[0];

			Assert.Equal(new object[] { "Term", 1L, 5000000d, 12000d }, table.Rows[1].ItemArray);
		}

		[Fact]
		public void CashFlowChartNetsPremiumsAgainstMaturitiesByYear()
		{
			DataTable table = DatabaseFixture.Run(new CashFlowChartBridgeMI(fixture.DataLib), "ClientCode=C003")[0];
			DataRow[] rows = table.Rows.Cast<DataRow>().ToArray();

			// Net is maturities minus premiums: 0 − 40000 = −40000 in a year with only a premium,
			// and 300000 − 0 = 300000 in a year with only a maturity.
			Assert.Equal(new object[] { 2016L, 40000d, 0d, -40000d }, rows.Single(row => (long)row["Year"] == 2016).ItemArray);
			Assert.Equal(new object[] { 2025L, 0d, 300000d, 300000d }, rows.Single(row => (long)row["Year"] == 2025).ItemArray);
		}

		[Fact]
		public void LifeInsuranceCashFlowChartRunsThePremiumTotal()
		{
			DataTable table = DatabaseFixture.Run(new LifeInsuranceCashFlowChartBridgeMI(fixture.DataLib), "PolicyNo=POL1")[0];

			// There are eleven rows: the ten premium years 2020 to 2029 plus the maturity year
			// 2035.
			Assert.Equal(11, table.Rows.Count);
			Assert.Equal(new object[] { 2029L, 50000d, 0d, 500000d }, table.Rows[9].ItemArray);
			// The running total counts only premiums: 10 × 50000 = 500000 by 2029, and the 750000
			// maturity in 2035 leaves it unchanged.
			Assert.Equal(new object[] { 2035L, 0d, 750000d, 500000d }, table.Rows[10].ItemArray);
		}

		[Fact]
		public void CashFlowDueGivesAHalfYearlyPolicyTwoInstallmentsAYear()
		{
			DataTable table = DatabaseFixture.Run(new CashFlowDueBridgeMI(fixture.DataLib), "ClientCode=C001", "FromDate=2020-01-01", "ToDate=2021-12-31")[0];
			DataRow[] rows = table.Rows.Cast<DataRow>().Where(row => (string)row["PolicyNo"] == "POL1").ToArray();

			// A half-yearly policy falls due every six months from its 2020-03-15 start. Each
			// installment is half of the 50000 annual premium.
			Assert.Equal(new object[] { "2020-03-15", "2020-09-15", "2021-03-15", "2021-09-15" }, rows.Select(row => row["FlowDate"]));
			Assert.All(rows, row => Assert.Equal(25000d, row["Amount"]));
		}

		[Fact]
		public void PremiumCalendarPutsEachPremiumInItsMonth()
		{
			DataTable table = DatabaseFixture.Run(new PremiumCalendarBridgeMI(fixture.DataLib), "ClientCode=C001", "Year=2026")[0];

			// After Skip(2) the values are January to December and then the year's total, 25000 +
			// 25000 = 50000.
			Assert.Equal(new object[] { 0d, 0d, 25000d, 0d, 0d, 0d, 0d, 0d, 25000d, 0d, 0d, 0d, 50000d }, table.Rows[0].ItemArray.Skip(2));
			Assert.Equal(60000d, table.Rows[2]["Total"]);
		}

		[Theory]
		[InlineData("C003", "2026-06-30", "POL4", "Matured")]
		[InlineData("C003", "2026-06-30", "POL5", "Fully Paid")]
		[InlineData("C001", "2025-12-10", "POL3", "In Force")]
		[InlineData("C001", "2025-12-11", "POL3", "Lapsed")]
		public void PolicyCurrentStatusGivesEachStatusWithThirtyDaysOfGrace(string clientCode, string asOnDate, string policyNo, string status)
		{
			DataTable table = DatabaseFixture.Run(new PolicyCurrentStatusBridgeMI(fixture.DataLib), "ClientCode=" + clientCode, "AsOnDate=" + asOnDate)[0];

			Assert.Equal(status, table.Rows.Cast<DataRow>().Single(row => (string)row["PolicyNo"] == policyNo)["Status"]);
		}

		[Fact]
		public void ADateMovedPastTheEndOfAShortMonthFallsOnItsLastDay()
		{
			// POL7 starts on 31 January and POL8 on 29 February of a leap year. Later due dates
			// therefore land in months that are too short for that day.
			Bralerio.Shared.DataAccess.DataLib dataLib = DatabaseFixture.Create(DatabaseFixture.SampleData + @"
				INSERT INTO Policy VALUES ('POL7', 'C004', 'P03', 600000, 5000, 12, '2024-01-31', 5, 10, 0, '2025-01-31'),
					('POL8', 'C004', 'P01', 600000, 9000, 1, '2024-02-29', 1, 5, 0, '2025-02-28');");

			DataTable calendar = DatabaseFixture.Run(new PremiumCalendarBridgeMI(dataLib), "ClientCode=C004", "Year=2024")[0];
			DataTable status = DatabaseFixture.Run(new PolicyCurrentStatusBridgeMI(dataLib), "ClientCode=C004", "AsOnDate=2025-06-30")[0];

			// All twelve months of 2024 hold 5000. So POL7's February premium is moved to the
			// month's last day rather than skipped or pushed into March.
			Assert.All(calendar.Rows[0].ItemArray.Skip(2).Take(12), premium => Assert.Equal(5000d, premium));
			// The second row is expected Fully Paid even though its 2025 anniversary falls on 28
			// February, not the 29th.
			Assert.Equal("Fully Paid", status.Rows[1]["Status"]);
		}

		[Fact]
		public void PolicyFactSheetCountsThePremiumsPaid()
		{
			DataRow row = DatabaseFixture.Run(new PolicyFactSheetBridgeMI(fixture.DataLib), "PolicyNo=POL1")[0].Rows[0];

			// Thirteen half-yearly premiums of 25000 make 325000.
			Assert.Equal(new object[] { "Asha Rao", 13L, 325000d }, new[] { row["ClientName"], row["PremiumsPaid"], row["TotalPremiumPaid"] });
		}

		[Fact]
		public void ProductFactSheetGivesTheProduct()
		{
			DataTable table = DatabaseFixture.Run(new ProductFactSheetBridgeMI(fixture.DataLib), "ProductCode=P03")[0];

			Assert.Equal("Secure Wealth ULIP", Assert.Single(table.Rows.Cast<DataRow>())["ProductName"]);
		}

		[Fact]
		public void ProductFactSheetNewListsTheInsurersFundsForAULIPOnly()
		{
			DataTableCollection ulip = DatabaseFixture.Run(new ProductFactSheetNewBridgeMI(fixture.DataLib), "ProductCode=P03");
			DataTableCollection term = DatabaseFixture.Run(new ProductFactSheetNewBridgeMI(fixture.DataLib), "ProductCode=P01");

			Assert.Equal(new object[] { "Secure Equity Fund", "Equity", "2026-06-30", 16d }, ulip[1].Rows[1].ItemArray);
			// For a term product the first table still holds the product row, while the fund table
			// comes back empty.
			Assert.Equal(1, term[0].Rows.Count);
			Assert.Empty(term[1].Rows);
		}

		[Fact]
		public void AMissingParameterComesBackAsTheApplicationsException()
		{
			// Only ClientCode is given and AsOnDate is left out. The application exception wraps
			// the InvalidOperationException, and its message names the method that failed.
			Bralerio.AppServices.Exception.Exception exception = Assert.Throws<Bralerio.AppServices.Exception.Exception>(() => new PolicyCurrentStatusBridgeMI(fixture.DataLib).ProcessData(new ProcessParameters { ["ClientCode"] = "C001" }));

			Assert.IsType<InvalidOperationException>(exception.InnerException);
			Assert.Contains("PolicyCurrentStatusBridge.ProcessData()", exception.Message);
		}
	}
}
