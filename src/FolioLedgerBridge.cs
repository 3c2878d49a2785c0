using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Routes Folio Ledger requests to FolioLedgerBL, passing it the shared data library given at
	/// construction.
	/// </summary>
	public class FolioLedgerBridge:IReportProcess
	{
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		DataLib dataLibrary = null;
				
		/// <summary>
		/// This is a constructor
		/// </summary>
		public FolioLedgerBridge(DataLib datalib)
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
		/// This method acts as a centralized entry point for all Folio Ledger
		/// </summary>
		/// <param name="parameters">This type contains the request parameters</param>
		/// <returns>This returns the content of the renderable report</returns>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			FolioLedgerBL folioLedgerBL = null;
			
			try
			{
				// A new business-logic object is built on every call, so nothing is cached between
				// requests.
				folioLedgerBL = new FolioLedgerBL(this.dataLibrary);
				return folioLedgerBL.ProcessData(parameters);
			}

			catch
			{
				// Rethrows with the original stack trace intact.
				throw;
			}

			finally
			{
				folioLedgerBL = null;
			}
		}
	}
}
