using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Routes Consolidated Investment Chart requests to ConsolidatedInvestChartBL, passing it the
	/// shared data library given at construction.
	/// </summary>
	public class ConsolidatedInvestChartBridge:IReportProcess
	{
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		DataLib dataLibrary = null;
				
		/// <summary>
		/// This is a constructor
		/// </summary>
		public ConsolidatedInvestChartBridge(DataLib datalib)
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
		/// This method acts as a centralized entry point for all Consolidated Invest Chart
		/// </summary>
		/// <param name="parameters">This type contains the request parameters</param>
		/// <returns>This returns the content of the renderable report</returns>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			ConsolidatedInvestChartBL consolidatedInvestChartBL = null;
			
			try
			{
				// A new business-logic object is built on every call, so nothing is cached between
				// requests.
				consolidatedInvestChartBL = new ConsolidatedInvestChartBL(this.dataLibrary);
				return consolidatedInvestChartBL.ProcessData(parameters);
			}

			catch
			{
				// Rethrows with the original stack trace intact.
				throw;
			}

			finally
			{
				consolidatedInvestChartBL = null;
			}
		}
	}
}
