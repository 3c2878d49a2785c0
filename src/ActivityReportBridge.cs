using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Routes Activity report requests to ActivityReportBL, passing it the shared data library
	/// given at construction.
	/// </summary>
	public class ActivityReportBridge:IReportProcess
	{
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		DataLib dataLibrary = null;
				
		/// <summary>
		/// This is a constructor
		/// </summary>
		public ActivityReportBridge(DataLib datalib)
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
		/// This method acts as a centralized entry point for all Activity Report
		/// </summary>
		/// <param name="parameters">This type contains the request parameters</param>
		/// <returns>This returns the content of the renderable report</returns>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			ActivityReportBL activityReportBL = null;
			
			try
			{
				// A new business-logic object is built on every call, so no state carries over
				// between requests.
				activityReportBL = new ActivityReportBL(this.dataLibrary);
				return activityReportBL.ProcessData(parameters);
			}

			catch
			{
				// Rethrows with the original stack trace; the caller sees the business-logic
				// exception unchanged.
				throw;
			}

			finally
			{
				activityReportBL = null;
			}
		}
	}
}
