using System;
using Bralerio.AppServices.Exception;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Routes Policy Current Status requests to PolicyCurrentStatusBLMI, which is created on first
	/// use and reused by this bridge instance.
	/// </summary>
	public class PolicyCurrentStatusBridgeMI : IReportProcess
	{
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		PolicyCurrentStatusBLMI policyCurrentStatusBL = null;
		/// <summary>
		/// Stays null when the parameterless constructor is used, and it is passed as is to the
		/// business-logic object.
		/// </summary>
		DataLib datalib = null;

		/// <summary>
		/// PolicyCurrentStatus Default Constructor
		/// </summary>
		public PolicyCurrentStatusBridgeMI()
		{
		}


		/// <summary>
		/// PolicyCurrentStatus Constructor with datalibrary as parameter
		/// </summary>
		public PolicyCurrentStatusBridgeMI(DataLib datalibrary)
		{
			datalib = datalibrary;
		}



		/// <summary>
		/// This method acts as a centralized entry point for all Policy Current Status Report.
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
				return policyCurrentStatusBL.ProcessData(parameters);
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
				throw new AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorBridge.VMGold.MI.PolicyCurrentStatusBridge.ProcessData() " + exception.Message, exception);
			}
		}



		/// <summary>
		/// This method is used the create the instance for PolicyCurrentStatus BL.
		/// </summary>
		private void CreateBLInstance()
		{
			try
			{
				// Built only when the field is still null, so one instance serves every request
				// made through this bridge.
				if (policyCurrentStatusBL == null)
				{
					policyCurrentStatusBL = new PolicyCurrentStatusBLMI(datalib);
				}
			}
			catch (AppServices.Exception.Exception excep)
			{
				throw excep;
			}
			catch (System.Exception exception)
			{
				throw new AppServices.Exception.Exception("SYSTEM exception occured in Bralerio.AppServices.MediatorLayer.VMGold.MI.PolicyCurrentStatusBridge.CreateBLInstance() " + exception.Message, exception);
			}
		}
	}
}
