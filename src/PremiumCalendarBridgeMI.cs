/*
 * Exposes premium calendar business logic as an IReportProcess. It creates one PremiumCalendarBLMI
 * lazily on the first ProcessData call and reuses it for every later call on the same bridge. The
 * application's own exception type passes straight through. Any other exception is wrapped in it,
 * with a message naming the method and the original kept as the inner exception.
 */
using System;
using Bralerio.Shared.Report;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.Shared.DataAccess;
namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Class PremiumCalendarBridgeMI
    /// </summary>
    public class PremiumCalendarBridgeMI : IReportProcess
    {
        /// <summary>
        /// Built on first use by CreateBLInstance and then kept, so all ProcessData calls on one
        /// bridge share this business object.
        /// </summary>
        private PremiumCalendarBLMI premiumCalendarBL = null;
        /// <summary>
        /// Remains null when the parameterless constructor is used, and in that case the business
        /// object is built with a null DataLib.
        /// </summary>
        private DataLib datalib = null;

        /// <summary>
        /// PremiumCalendarBridgeMI constructor
        /// </summary>
        public PremiumCalendarBridgeMI()
        { }

        /// <summary>
        /// PremiumCalendarBridgeMI constructor
        /// </summary>
        /// <param name="datalibrary">(DataLib) DataLib object</param>
        public PremiumCalendarBridgeMI(DataLib datalibrary)
        {
            datalib = datalibrary;
        }


        /// <summary>
        /// ProcessData
        /// </summary>
        /// <param name="parameters">(ProcessParameters) ProcessParameters object</param>
        /// <returns>DataMembers object</returns>
        public DataMembers ProcessData(ProcessParameters parameters)
        {
            try
            {
                // Must run before the next line, which dereferences premiumCalendarBL.
                CreateBLInstance();
                return premiumCalendarBL.ProcessData(parameters);
            }
            catch (Bralerio.AppServices.Exception.Exception bex)
            {
                throw bex;
            }
            catch (System.Exception ex)
            {
                // For example, an InvalidOperationException becomes the application exception,
                // with this fixed prefix followed by the original message.
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorBridge.VMGold.MI.PremiumCalendarBridge.ProcessData() " + ex.Message, ex);
            }       
        }


        /// <summary>
        /// CreateBLInstance
        /// </summary>
        private void CreateBLInstance()
        {
            try
            {
                // The null check makes repeated calls cheap: construction happens once per bridge
                // instance.
                if (premiumCalendarBL == null)
                {
                    premiumCalendarBL = new PremiumCalendarBLMI(datalib);
                }

            }
            catch (Bralerio.AppServices.Exception.Exception bex)
            {
                throw bex;
            }
            catch (System.Exception ex)
            {
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM exception occured in Bralerio.AppServices.MediatorLayer.VMGold.MI.PremiumCalendarBridge.CreateBLInstance() " + ex.Message, ex);
            }
        }
    }
}
