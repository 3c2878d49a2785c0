using System;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.AppServices.Exception;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
	/// <summary>
	/// Routes LI Digital Handbook requests to LIDigitalHandbookBL. The field shares its type's
	/// name, so the lazy check below tests the field.
	/// </summary>
	public class LIDigitalHandbookBridge:IReportProcess
	{
		#region Declarations
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		LIDigitalHandbookBL LIDigitalHandbookBL = null;
		DataLib datalib = null;

		#endregion
		
		#region Constructors
		/// <summary>
		/// LIDigitalHandbook Constructor with datalibrary as parameter
		/// </summary>
		public LIDigitalHandbookBridge(DataLib datalibrary)
		{
			datalib = datalibrary;
		}
		#endregion
		
		#region Public Methods
		/// <summary>
		/// This method acts as a centralized entry point for all LIDigitalHandbook Report.
		/// </summary>
		/// <param name="parameters">This type contains the request parameters.</param>
		/// <returns>DataMembers type containing the content of the renderable report.</returns>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
				// Must run before the call below, because the field starts out null. Processing
				// exceptions are not wrapped here.
				CreateBLInstance();
				return LIDigitalHandbookBL.ProcessData(parameters);
			
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// This method is used the create the instance for LIDigitalHandbook BL.
		/// </summary>
		private void CreateBLInstance()
		{
			try
			{
				// Creates the object only once; later calls reuse it with the data library
				// captured at construction.
				if (LIDigitalHandbookBL == null)
				{
					LIDigitalHandbookBL = new LIDigitalHandbookBL(datalib);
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
				throw new AppServices.Exception.Exception("SYSTEM exception occured in Bralerio.AppServices.MediatorLayer.VMGold.MI.LIDigitalHandbookBridge.CreateBLInstance() " + exception.Message, exception);
			}
		}
		#endregion
	}

}
