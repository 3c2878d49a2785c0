using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Uses the same GainLossBL as GainLossBridge, so both bridges produce their output the same
	/// way.
	/// </summary>
	public class GainLossBridgeMI:IReportProcess
	{
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		DataLib dataLibrary = null;
				
		/// <summary>
		/// This is a constructor
		/// </summary>
		public GainLossBridgeMI(DataLib datalib)
		{
				this.dataLibrary = datalib;
			
		}

		/// <summary>
		/// This method acts as a centralized entry point for all Gain Loss Report
		/// </summary>
		/// <param name="parameters">This type contains the request parameters</param>
		/// <returns>This returns the content of the renderable report</returns>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			GainLossBL gainLossBL = null;
			
			try
			{
				// A new business-logic object is built on every call, so nothing is cached between
				// requests.
				gainLossBL = new GainLossBL(this.dataLibrary);
				return gainLossBL.ProcessData(parameters);
			}

			catch
			{
				// Rethrows with the original stack trace intact.
				throw;
			}

			finally
			{
				gainLossBL = null;
			}
		}
	}
}
