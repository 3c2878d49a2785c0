using System.Data;
using Bralerio.Shared.Report;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using System;
using Xunit;

namespace Reports.Tests
{
	[Collection("Database")]
	public class AssetAllocationTests
	{
		readonly DatabaseFixture fixture;

		public AssetAllocationTests(DatabaseFixture fixture)
		{
			this.fixture = fixture;
		}

		[Fact]
		public void AssetAllocationSplitsTheClientsValueByAssetClass()
		{
			DataTable table = new AssetAllocationBridge(fixture.DataLib).ProcessData(new ProcessParameters { ["ClientCode"] = "C001" }).Tables["AssetAllocation"];

			Assert.Equal(2, table.Rows.Count);
			Assert.Equal("Debt", table.Rows[0]["AssetClass"]);
			Assert.Equal(10500d, table.Rows[0]["CurrentValue"]);
			Assert.Equal(47.46d, table.Rows[0]["Percentage"]);
			Assert.Equal(11625d, table.Rows[1]["CurrentValue"]);
			Assert.Equal(52.54d, table.Rows[1]["Percentage"]);
		}

		[Fact]
		public void AssetAllocationWithoutClientCodePassesTheQueryErrorOn()
		{
			Assert.Throws<InvalidOperationException>(() => new AssetAllocationBridge(fixture.DataLib).ProcessData(new ProcessParameters()));
		}
	}
}
