using System;
using Bralerio.AppServices.Exception;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Routes this cash flow chart report to CashFlowChartBLMI, which is created on first use and
	/// then reused by this bridge instance.
	/// </summary>
	public class CashFlowChartBridgeMI : IReportProcess
	{
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		CashFlowChartBLMI cashFlowChartBL = null;
		/// <summary>
		/// Stays null when the parameterless constructor is used, and it is passed as is to the
		/// business-logic object.
		/// </summary>
		DataLib datalib = null;


		/// <summary>
		/// LifeInsurance CashFlowChart DEfault Constructor
		/// </summary>
		public CashFlowChartBridgeMI()
		{
		}


		/// <summary>
		/// LifeInsurance CashFlowChart Constructor with datalibrary as parameter
		/// </summary>
		public CashFlowChartBridgeMI(DataLib datalibrary)
		{
			datalib = datalibrary;
		}



		/// <summary>
		/// This method acts as a centralized entry point for all LifeInsurance CashFlowChart Report.
		/// </summary>
		/// <param name="parameters">This type contains the request parameters.</param>
		/// <returns>DataMembers type containing the content of the renderable report.</returns>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			try
			{
				// Must run before the call below, because the business-logic field starts out
				// null.
				CreateBLInstance();
				return cashFlowChartBL.ProcessData(parameters);
			}
			catch (AppServices.Exception.Exception excep)
			{
				// Application exceptions are passed on without being wrapped, so callers can catch
				// that type directly.
				throw excep;
			}
			catch (System.Exception exception)
			{
				// Any other exception is wrapped in the application exception type, keeping the
				// original as the inner exception.
				throw new AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorBridge.VMGold.MI.CashFlowChartBridge.ProcessData() " + exception.Message, exception);
			}
		}



		/// <summary>
		/// This method is used the create the instance for CashFlowChart BL.
		/// </summary>
		private void CreateBLInstance()
		{
			try
			{
				// Creates the object only once, so later calls reuse the data library captured at
				// first use.
				if (cashFlowChartBL == null)
				{
					cashFlowChartBL = new CashFlowChartBLMI(datalib);
				}
			}
			catch (AppServices.Exception.Exception excep)
			{
				throw excep;
			}
			catch (System.Exception exception)
			{
				throw new AppServices.Exception.Exception("SYSTEM exception occured in Bralerio.AppServices.MediatorLayer.VMGold.MI.CashFlowChartBridge.CreateBLInstance() " + exception.Message, exception);
			}
		}
	}
}
