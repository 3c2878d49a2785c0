using System;
using Bralerio.AppServices.Exception;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Routes Comprehensive Chart report requests to ComprehensiveChartBLMI, which is created
	/// lazily and reused by this bridge.
	/// </summary>
	public class ComprehensiveChartBridgeMI : IReportProcess
	{
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		ComprehensiveChartBLMI comprehensiveChartBL = null;
		/// <summary>
		/// Stays null when the parameterless constructor is used, and it is then handed as is to
		/// the business-logic object.
		/// </summary>
		DataLib datalib = null;


		/// <summary>
		/// ComprehensiveChart DEfault Constructor
		/// </summary>
		public ComprehensiveChartBridgeMI()
		{
		}


		/// <summary>
		/// ComprehensiveChart Constructor with datalibrary as parameter
		/// </summary>
		public ComprehensiveChartBridgeMI(DataLib datalibrary)
		{
			datalib = datalibrary;
		}



		/// <summary>
		/// This method acts as a centralized entry point for all ComprehensiveChart Report.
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
				return comprehensiveChartBL.ProcessData(parameters);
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
				// original kept as the inner exception.
				throw new AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorBridge.VMGold.MI.ComprehensiveChartBridge.ProcessData() " + exception.Message, exception);
			}
		}



		/// <summary>
		/// This method is used the create the instance for ComprehensiveChart BL.
		/// </summary>
		private void CreateBLInstance()
		{
			try
			{
				if (comprehensiveChartBL == null)
				{
					// Built only when the field is still null, so one instance serves every
					// request made through this bridge.
					comprehensiveChartBL = new ComprehensiveChartBLMI(datalib);
				}
			}
			catch (AppServices.Exception.Exception excep)
			{
				throw excep;
			}
			catch (System.Exception exception)
			{
				throw new AppServices.Exception.Exception("SYSTEM exception occured in Bralerio.AppServices.MediatorLayer.VMGold.MI.ComprehensiveChartBridge.CreateBLInstance() " + exception.Message, exception);
			}
		}
	}
}
