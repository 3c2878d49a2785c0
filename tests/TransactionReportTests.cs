/*
 * Covers the mutual-fund transaction reports: period activity, folio ledger, period summary,
 * family investment chart, email list, mailing labels and PAN letters. Each report runs on the
 * shared sample database, and the test compares row order as well as values, since several reports
 * are expected to sort.
 */
using System.Data;
using System.Linq;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Xunit;

namespace Reports.Tests
{
	[Collection("Database")]
	public class TransactionReportTests
	{
		readonly DatabaseFixture fixture;

		public TransactionReportTests(DatabaseFixture fixture)
		{
			this.fixture = fixture;
		}

		[Fact]
		public void ActivityReportKeepsTheTransactionsOfThePeriodBoundsIncluded()
		{
			DataTable table = DatabaseFixture.Run(new ActivityReportBridge(fixture.DataLib), "ClientCode=C001", "FromDate=2025-01-05", "ToDate=2025-03-10")[0];

			// The rows dated 2025-01-05 and 2025-03-10 both appear, so both ends of the date range
			// are included.
			Assert.Equal(new object[] { "2025-01-05", "2025-02-05", "2025-03-10" }, table.Rows.Cast<DataRow>().Select(row => row["TranDate"]));
			// 25 units at 40 make the 1000 amount.
			Assert.Equal(new object[] { "2025-02-05", "F001", "Alpha Bluechip Fund", "SIP", 25d, 40d, 1000d }, table.Rows[1].ItemArray);
		}

		[Fact]
		public void FolioLedgerRunsTheUnitBalance()
		{
			DataTable table = DatabaseFixture.Run(new FolioLedgerBridge(fixture.DataLib), "FolioNo=F001")[0];

			// The balance runs 200, +100, +20, +25, and then a redemption of 250 leaves 95.
			Assert.Equal(new object[] { 200d, 300d, 320d, 345d, 95d }, table.Rows.Cast<DataRow>().Select(row => row["BalanceUnits"]));
		}

		[Fact]
		public void PortfolioTransactionSummaryCountsOnlyThePeriod()
		{
			DataTable table = DatabaseFixture.Run(new PortfolioTransactionSummaryBridge(fixture.DataLib), "ClientCode=C001", "FromDate=2025-01-01", "ToDate=2025-12-31")[0];

			// The fourth value is the second subtracted from the first: 2000 − 12500 = −10500.
			Assert.Equal(new object[] { "Alpha Bluechip Fund", 2000d, 12500d, -10500d, 45d, 250d }, table.Rows[0].ItemArray);
			Assert.Equal(2, table.Rows.Count);
		}

		[Fact]
		public void ConsolidatedInvestChartTotalsTheFamilyByYear()
		{
			DataTable table = DatabaseFixture.Run(new ConsolidatedInvestChartBridge(fixture.DataLib), "FamilyCode=F01")[0];

			Assert.Equal(4, table.Rows.Count);
			// In the 2025 row, 22500 − 17525 = 4975.
			Assert.Equal(new object[] { 2025L, 22500d, 17525d, 4975d, 21975d }, table.Rows[3].ItemArray);
		}

		[Fact]
		public void GetMailIDLeavesOutAnEmptyEmail()
		{
			DataTable table = DatabaseFixture.Run(new GetMailIDBridge(fixture.DataLib), "FamilyCode=F01")[0];

			// Only one row comes back for family F01, because a member with an empty email gets no
			// row.
			Assert.Equal(new object[] { "C001", "Asha Rao", "asha@example.com" }, Assert.Single(table.Rows.Cast<DataRow>()).ItemArray);
		}

		[Fact]
		public void MailingLabelOrdersByPinCodeAndLeavesOutClientsWithoutAddress()
		{
			DataTable table = DatabaseFixture.Run(new MailingLabelBridge(fixture.DataLib))[0];

			Assert.Equal(new object[] { "Meera Iyer", "Asha Rao", "Vikram Rao" }, table.Rows.Cast<DataRow>().Select(row => row["ClientName"]));
			// The label joins the name, the address and "city - PIN" with \n. The rows are ordered
			// by PIN code, not by name.
			Assert.Equal("Meera Iyer\n4 Marine Drive\nMumbai - 400002", table.Rows[0]["Label"]);
		}

		[Fact]
		public void PANRegistrationLetterGivesEachFolioItsAMC()
		{
			DataTable table = DatabaseFixture.Run(new PANRegistrationLetterBridge(fixture.DataLib), "ClientCode=C001")[0];

			Assert.Equal(new object[] { "Alpha AMC", "Beta AMC", "Gamma AMC" }, table.Rows.Cast<DataRow>().Select(row => row["AMCName"]));
			// The PAN belongs to the client and repeats on each folio's row.
			Assert.Equal("ABCPR1234K", table.Rows[2]["PAN"]);
		}
	}
}
