using System;
using Bralerio.AppServices.Exception;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Routes Cash Flow Due report requests to CashFlowDueBLMI, which is created on first use and
	/// reused afterwards.
	/// </summary>
	public class CashFlowDueBridgeMI:IReportProcess
	{
		/// <summary>
		/// Stays null when the parameterless constructor is used, and it is passed as is to the
		/// business-logic object.
		/// </summary>
		DataLib dataLibrary = null;

		CashFlowDueBLMI cashFlowDueBL = null;

		/// <summary>
		/// Life Insurance CashFlowDue Default Constructor.
		/// </summary>
		public CashFlowDueBridgeMI()
		{
		}


		/// <summary>
		/// Life Insurance CashFlowDue Constructor with DataLib as parameter
		/// </summary>
		/// <param name="dataLib">Data lib to communicate with DB</param>
		public CashFlowDueBridgeMI(DataLib dataLib)
		{
			dataLibrary = dataLib;
		}

		/// <summary>
		/// This method acts as a centralized entry point for Life Insurance Cash Flow Due Report.
		/// </summary>
		/// <param name="parameters">Request parameters.</param>
		/// <returns>DataMembers type containing the content of the renderable report.</returns>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			try
			{
				// Must precede the call below, since the business-logic field is null until it
				// runs.
				CreateBLInstance();

				return cashFlowDueBL.ProcessData(parameters);
			}
			catch (AppServices.Exception.Exception excep)
			{
				// Application exceptions pass through without being wrapped.
				throw excep;
			}
			catch (System.Exception exception)
			{
				// Other exceptions are wrapped in the application exception type, with the
				// original kept as the inner exception.
				throw new AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorBridge.VMGold.MI.CashFlowDueBridge.ProcessData() " + exception.Message, exception);
			}
		}

		/// <summary>
		/// This method is used the create the instance for CashFlowDue BL.
		/// </summary>
		private void CreateBLInstance()
		{
			try
			{
				// Creates the object only once per bridge instance; later calls reuse it.
				if (cashFlowDueBL == null)
				{
					cashFlowDueBL = new CashFlowDueBLMI(dataLibrary);
				}
			}
			catch (AppServices.Exception.Exception excep)
			{
				throw excep;
			}
			catch (System.Exception exception)
			{
				throw new AppServices.Exception.Exception("SYSTEM exception occured in Bralerio.AppServices.MediatorLayer.VMGold.MI.CashFlowDueBridge.CreateBLInstance() " + exception.Message, exception);
			}
		}
	}
}
