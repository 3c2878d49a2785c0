/*
 * Sends short-term gain and loss report requests from IReportProcess to ShortTermGainLossBL. Each
 * ProcessData call constructs a fresh business object over the constructor's DataLib and returns
 * its DataMembers. The DataLib reference is the only state kept across calls.
 */
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.Report;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{ 
    /// <summary>
    /// Class ShortTermGainLossBridge
    /// </summary>
    public class ShortTermGainLossBridge : IReportProcess
    {
        /// <summary>
        /// Set by the constructor and handed to every ShortTermGainLossBL created by ProcessData.
        /// </summary>
        private DataLib dataLibrary = null;

        /// <summary>
        /// Constructor for ShortTermGainLossBridge
        /// </summary>
        /// <param name="datalib">(DataLib) DataLib object</param>
        public ShortTermGainLossBridge(DataLib datalib)
        {
            try
            {
                this.dataLibrary = datalib;
            }
            catch
            {
                throw;
            }
        }

        #region IReportProcess Members

        /// <summary>
        /// ProcessData
        /// </summary>
        /// <param name="parameters">(ProcessParameters) ProcessParameters object</param>
        /// <returns>DataMembers object</returns>
        public DataMembers ProcessData(ProcessParameters parameters)
        {
            ShortTermGainLossBL shortTermGainLossBL = null;
            try
            {
                shortTermGainLossBL = new ShortTermGainLossBL(this.dataLibrary);
                return shortTermGainLossBL.ProcessData(parameters);
            }
            catch
            {
                // A bare throw lets the business layer's exception reach the caller unchanged,
                // with its original stack trace.
                throw;
            }
        }

        #endregion
    }
}
