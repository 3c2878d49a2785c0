using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Portfolio Detail: each holding of the client, valued at the scheme's latest NAV.
	/// </summary>
	public class PortfolioDetailBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public PortfolioDetailBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a holding: FolioNo, SchemeName, Units, NetInvested, NavDate, Nav, CurrentValue, GainLoss.
		/// </summary>
		/// <param name="parameters">ClientCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("PortfolioDetail", @"
				SELECT FolioNo, SchemeName, Units, NetInvested, NavDate, Nav, CurrentValue,
					ROUND(CurrentValue - NetInvested, 2) AS GainLoss
				FROM vw_Holding WHERE ClientCode = @ClientCode
				ORDER BY FolioNo, SchemeName", parameters));
		}
	}
}
