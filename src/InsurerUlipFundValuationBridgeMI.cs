using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.AppServices.Exception;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Routes Insurer ULIP Fund Valuation requests to InsurerUlipFundValuationBLMI, which is
	/// created lazily and reused.
	/// </summary>
	public class InsurerUlipFundValuationBridgeMI : IReportProcess
	{
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		InsurerUlipFundValuationBLMI insuUlipFundValuationBL = null;
		DataLib dataLib = null;

		/// <summary>
		/// This is a Default Constructor
		/// </summary>
		public InsurerUlipFundValuationBridgeMI()
		{
		}

		/// <summary>
		/// This is a constructor
		/// </summary>
		public InsurerUlipFundValuationBridgeMI(DataLib dataLibrary)
		{
			dataLib = dataLibrary;
		}



		/// <summary>
		/// Creates the business-logic object only on first use. Nothing here wraps exceptions, so
		/// constructor failures reach the caller as thrown.
		/// </summary>
		private void CreateBLInstance()
		{
			if (insuUlipFundValuationBL == null)
				insuUlipFundValuationBL = new InsurerUlipFundValuationBLMI(dataLib);
		}

		/// <summary>
		/// This method acts as a centralized entry point for all Insurer UlipFundValuation Report.
		/// </summary>
		/// <param name="parameters">This type contains the request parameters.</param>
		/// <returns>DataMembers type containing the content of the renderable report.</returns>
		public DataMembers ProcessData(ProcessParameters parameters)
		{

			// Must precede the call below, since the business-logic field is null until it runs.
			CreateBLInstance();
			return insuUlipFundValuationBL.ProcessData(parameters);

		}

	}
}
