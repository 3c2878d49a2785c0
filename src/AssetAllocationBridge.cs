using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Routes Asset Allocation report requests to AssetAllocationBL, passing it the shared data
	/// library given at construction.
	/// </summary>
	public class AssetAllocationBridge:IReportProcess
	{
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		DataLib dataLibrary = null;
				
		/// <summary>
		/// This is a constructor
		/// </summary>
		public AssetAllocationBridge(DataLib datalib)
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
		/// This method acts as a centralized entry point for all Asset Alloc Report
		/// </summary>
		/// <param name="parameters">This type contains the request parameters</param>
		/// <returns>This returns the content of the renderable report</returns>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			AssetAllocationBL assetAllocationBL = null;
			
			try
			{
				// A new business-logic object is built on every call, so no state carries over
				// between requests.
				assetAllocationBL = new AssetAllocationBL(this.dataLibrary);
				return assetAllocationBL.ProcessData(parameters);
			}

			catch
			{
				// Rethrows with the original stack trace; the caller sees the exception unchanged.
				throw;
			}

			finally
			{
				assetAllocationBL = null;
			}
		}
	}
}
