using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Routes PAN Registration Letter requests to PANRegistrationLetterBL, passing it the shared
	/// data library given at construction.
	/// </summary>
	public class PANRegistrationLetterBridge:IReportProcess
	{
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		DataLib dataLibrary = null;
				
		/// <summary>
		/// This is a constructor
		/// </summary>
		public PANRegistrationLetterBridge(DataLib datalib)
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
		/// This method acts as a centralized entry point for all PAN Registration Letter
		/// </summary>
		/// <param name="parameters">This type contains the request parameters</param>
		/// <returns>This returns the content of the renderable report</returns>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			PANRegistrationLetterBL pANRegistrationLetterBL = null;
			
			try
			{
				// A new business-logic object is built on every call, so nothing is cached between
				// requests.
				pANRegistrationLetterBL = new PANRegistrationLetterBL(this.dataLibrary);
				return pANRegistrationLetterBL.ProcessData(parameters);
			}

			catch
			{
				// Rethrows with the original stack trace intact.
				throw;
			}

			finally
			{
				pANRegistrationLetterBL = null;
			}
		}
	}
}
