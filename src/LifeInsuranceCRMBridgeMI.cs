using System;
using Bralerio.AppServices.Exception;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Routes Life Insurance CRM requests to LifeInsuranceCRMBLMI, which is created on first use
	/// and reused by this bridge.
	/// </summary>
	public class LifeInsuranceCRMBridgeMI : IReportProcess
	{
		#region Declarations
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		LifeInsuranceCRMBLMI lifeInsuranceCRMBL = null;
		/// <summary>
		/// Stays null when the parameterless constructor is used, and it is passed as is to the
		/// business-logic object.
		/// </summary>
		DataLib datalib = null;

		#endregion
		#region Constructors
		/// <summary>
		/// LifeInsurance Default Constructor
		/// </summary>
		public LifeInsuranceCRMBridgeMI()
		{
		}


		/// <summary>
		/// LifeInsurance  Constructor with datalibrary as parameter
		/// </summary>
		public LifeInsuranceCRMBridgeMI(DataLib datalibrary)
		{
			datalib = datalibrary;
		}
		#endregion
		#region Public Methods

		/// <summary>
		/// This method acts as a centralized entry point for all LifeInsurance CRM Report.
		/// </summary>
		/// <param name="parameters">This type contains the request parameters.</param>
		/// <returns>DataMembers type containing the content of the renderable report.</returns>
		public DataMembers ProcessData(ProcessParameters parameters)
		{

			// Must run before the call below, because the field starts out null. Processing
			// exceptions reach the caller unwrapped.
			CreateBLInstance();
			return lifeInsuranceCRMBL.ProcessData(parameters);

		}
		#endregion
		#region Private Methods
		/// <summary>
		/// This method is used the create the instance for LifeInsurance CRM BL.
		/// </summary>
		private void CreateBLInstance()
		{
			try
			{
				// Creates the object only once per bridge instance; later calls reuse it.
				if (lifeInsuranceCRMBL == null)
				{
					lifeInsuranceCRMBL = new LifeInsuranceCRMBLMI(datalib);
				}
			}
			catch (AppServices.Exception.Exception excep)
			{
				// Application exceptions pass through without being wrapped; any other exception
				// below is wrapped, keeping the original as the inner exception.
				throw excep;
			}
			catch (System.Exception exception)
			{
				throw new AppServices.Exception.Exception("SYSTEM exception occured in Bralerio.AppServices.MediatorLayer.VMGold.MI.LifeInsuranceCRMBridge.CreateBLInstance() " + exception.Message, exception);
			}
		}
		#endregion
	}
}
