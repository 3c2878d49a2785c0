using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Portfolio Presentation: the client's summary, asset allocation and holdings together.
	/// </summary>
	public class PortfolioPresentationBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public PortfolioPresentationBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// Three tables, made by PortfolioSummaryBL, AssetAllocationBL and PortfolioDetailBL.
		/// </summary>
		/// <param name="parameters">ClientCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(new PortfolioSummaryBL(dataLibrary).ProcessData(parameters).Tables[0],
				new AssetAllocationBL(dataLibrary).ProcessData(parameters).Tables[0],
				new PortfolioDetailBL(dataLibrary).ProcessData(parameters).Tables[0]);
		}
	}
}
