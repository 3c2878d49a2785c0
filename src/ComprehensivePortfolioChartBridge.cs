using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Routes Comprehensive Portfolio Chart requests to ComprehensivePortfolioChartBL, passing it
	/// the shared data library given at construction.
	/// </summary>
	public class ComprehensivePortfolioChartBridge:IReportProcess
	{
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		DataLib dataLibrary = null;
				
		/// <summary>
		/// This is a constructor
		/// </summary>
		public ComprehensivePortfolioChartBridge(DataLib datalib)
		{
			try
			{
				this.dataLibrary = datalib;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// This method acts as a centralized entry point for all Comprehensive PortfolioChart Report
		/// </summary>
		/// <param name="parameters">This type contains the request parameters</param>
		/// <returns>This returns the content of the renderable report</returns>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			ComprehensivePortfolioChartBL comprehensivePortfolioChartBL = null;
			
			try
			{
				// A new business-logic object is built on every call, so nothing is cached between
				// requests.
				comprehensivePortfolioChartBL = new ComprehensivePortfolioChartBL(this.dataLibrary);
				return comprehensivePortfolioChartBL.ProcessData(parameters);
			}

			catch
			{
				// Rethrows with the original stack trace intact.
				throw;
			}

			finally
			{
				comprehensivePortfolioChartBL = null;
			}
		}
	}
}
