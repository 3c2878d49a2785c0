/*
 * Checks the AssetAllocation bridge against the shared sample database: how it splits client
 * C001's value between two asset classes, and what happens when ClientCode is missing.
 */
using System;
using System.Data;
using Bralerio.Shared.Report;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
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
			DataTable table = DatabaseFixture.Run(new AssetAllocationBridge(fixture.DataLib), "ClientCode=C001")["AssetAllocation"];

			Assert.Equal(2, table.Rows.Count);
			Assert.Equal("Debt", table.Rows[0]["AssetClass"]);
			Assert.Equal(11025d, table.Rows[0]["CurrentValue"]);
			// 11025 / (11025 + 11625) = 11025 / 22650 = 0.48675, which rounds to 48.68.
			Assert.Equal(48.68d, table.Rows[0]["Percentage"]);
			Assert.Equal(11625d, table.Rows[1]["CurrentValue"]);
			Assert.Equal(51.32d, table.Rows[1]["Percentage"]);
		}

		[Fact]
		public void AssetAllocationWithoutClientCodePassesTheQueryErrorOn()
		{
			// With no ClientCode, @ClientCode has no value, so the SQLite command fails, and the
			// test expects that InvalidOperationException to come out unwrapped.
			Assert.Throws<InvalidOperationException>(() => new AssetAllocationBridge(fixture.DataLib).ProcessData(new ProcessParameters()));
		}
	}
}
