using System;
using Bralerio.AppServices.Exception;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Routes Life Insurance Cash Flow Chart requests to LifeInsuranceCashFlowChartBLMI, which is
	/// created on first use and reused by this bridge instance.
	/// </summary>
	public class LifeInsuranceCashFlowChartBridgeMI : IReportProcess
	{
		#region Declarations
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		LifeInsuranceCashFlowChartBLMI cashFlowChartBL = null;
		/// <summary>
		/// Stays null when the parameterless constructor is used, and it is then passed as is to
		/// the business-logic object.
		/// </summary>
		DataLib datalib = null;

		#endregion

		#region Constructors
		/// <summary>
		/// LifeInsurance CashFlowChart DEfault Constructor
		/// </summary>
		public LifeInsuranceCashFlowChartBridgeMI()
		{
		}


		/// <summary>
		/// LifeInsurance CashFlowChart Constructor with datalibrary as parameter
		/// </summary>
		public LifeInsuranceCashFlowChartBridgeMI(DataLib datalibrary)
		{
			datalib = datalibrary;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// This method acts as a centralized entry point for all LifeInsurance CashFlowChart Report.
		/// </summary>
		/// <param name="parameters">This type contains the request parameters.</param>
		/// <returns>DataMembers type containing the content of the renderable report.</returns>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			try
			{
				// Must precede the call below, because the business-logic field is null until it
				// runs.
				CreateBLInstance();
				return cashFlowChartBL.ProcessData(parameters);
			}
			catch (AppServices.Exception.Exception excep)
			{
				// Application exceptions pass through without being wrapped, so callers can catch
				// that type directly.
				throw excep;
			}
			catch (System.Exception exception)
			{
				// Other exceptions are wrapped in the application exception type, with the
				// original kept as the inner exception for diagnosis.
				throw new AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorBridge.VMGold.MI.LifeInsuranceCashFlowChartBridge.ProcessData() " + exception.Message, exception);
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// This method is used the create the instance for LifeInsurance CashFlowChart BL.
		/// </summary>
		private void CreateBLInstance()
		{
			try
			{
				// Built only when the field is still null, so one instance serves every request
				// made through this bridge.
				if (cashFlowChartBL == null)
				{
					cashFlowChartBL = new LifeInsuranceCashFlowChartBLMI(datalib);
				}
			}
			catch (AppServices.Exception.Exception excep)
			{
				throw excep;
			}
			catch (System.Exception exception)
			{
				throw new AppServices.Exception.Exception("SYSTEM exception occured in Bralerio.AppServices.MediatorLayer.VMGold.MI.LifeInsuranceCashFlowChartBridge.CreateBLInstance() " + exception.Message, exception);
			}
		}
		#endregion
	}
}
