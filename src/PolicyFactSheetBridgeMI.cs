using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.AppServices.Exception;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Routes Policy Fact Sheet requests to PolicyFactSheetBLMI, which is created lazily and reused
	/// by this bridge.
	/// </summary>
	public class PolicyFactSheetBridgeMI : IReportProcess
	{
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		PolicyFactSheetBLMI policyFactSheetBL = null;
		DataLib dataLib = null;

		/// <summary>
		/// This is a Default Constructor
		/// </summary>
		public PolicyFactSheetBridgeMI()
		{
		}

		/// <summary>
		/// This is a constructor
		/// </summary>
		public PolicyFactSheetBridgeMI(DataLib dataLibrary)
		{
			dataLib = dataLibrary;
		}



		/// <summary>
		/// Creates the business-logic object only on first use. Nothing here wraps exceptions, so
		/// failures reach the caller as thrown.
		/// </summary>
		private void CreateBLInstance()
		{
			if (policyFactSheetBL==null)
			policyFactSheetBL = new PolicyFactSheetBLMI(dataLib);
		}

		/// <summary>
		/// This method acts as a centralized entry point for all Policy Factsheet Report.
		/// </summary>
		/// <param name="parameters">This type contains the request parameters.</param>
		/// <returns>DataMembers type containing the content of the renderable report.</returns>
		public DataMembers ProcessData(ProcessParameters parameters)
		{

			// Must precede the call below, since the business-logic field is null until it runs.
			CreateBLInstance();
			return policyFactSheetBL.ProcessData(parameters);

		}

	}
}
