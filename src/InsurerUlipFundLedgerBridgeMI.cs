using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.AppServices.Exception;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Routes Insurer ULIP Fund Ledger requests to InsurerUlipFundLedgerBLMI, which is created
	/// lazily and reused.
	/// </summary>
	public class InsurerUlipFundLedgerBridgeMI : IReportProcess
	{
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		InsurerUlipFundLedgerBLMI insuUlipFundLedgerBL = null;
		DataLib dataLib = null;

		/// <summary>
		/// This is a Default Constructor
		/// </summary>
		public InsurerUlipFundLedgerBridgeMI()
		{
		}

		/// <summary>
		/// This is a constructor
		/// </summary>
		public InsurerUlipFundLedgerBridgeMI(DataLib dataLibrary)
		{
			dataLib = dataLibrary;
		}



		/// <summary>
		/// Creates the business-logic object only on first use. Nothing here wraps exceptions, so
		/// constructor failures reach the caller as thrown.
		/// </summary>
		private void CreateBLInstance()
		{
			if (insuUlipFundLedgerBL == null)
				insuUlipFundLedgerBL = new InsurerUlipFundLedgerBLMI(dataLib);
		}

		/// <summary>
		/// This method acts as a centralized entry point for all Insurer UlipFundLedger Report.
		/// </summary>
		/// <param name="parameters">This type contains the request parameters.</param>
		/// <returns>DataMembers type containing the content of the renderable report.</returns>
		public DataMembers ProcessData(ProcessParameters parameters)
		{

			// Must precede the call below, since the business-logic field is null until it runs.
			CreateBLInstance();
			return insuUlipFundLedgerBL.ProcessData(parameters);

		}

	}
}
