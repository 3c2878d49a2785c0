/*
 * Connects provisional redemption reporting to the IReportProcess pipeline. Each ProcessData call
 * constructs a new ProvisionalRedemptionBL over the DataLib supplied to the constructor and
 * returns its DataMembers. The business object is left to go out of scope after the call, and the
 * DataLib is the only state kept between calls.
 */
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.Report;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Class ProvisionalRedemptionBridge
    /// </summary>
    public class ProvisionalRedemptionBridge : IReportProcess
    {
        /// <summary>
        /// Assigned once by the constructor and reused for every ProvisionalRedemptionBL this
        /// bridge builds.
        /// </summary>
        private DataLib dataLibrary = null;

        /// <summary>
        /// Contrctor for ProvisionalRedemptionBridge
        /// </summary>
        /// <param name="datalib">(DataLib) DataLib object</param>
        public ProvisionalRedemptionBridge(DataLib datalib)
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
            ProvisionalRedemptionBL provisionalRedemptionBL = null;
            try
            {
                provisionalRedemptionBL = new ProvisionalRedemptionBL(this.dataLibrary);
                return provisionalRedemptionBL.ProcessData(parameters);
            }
            catch
            {
                // A bare throw rethrows the original exception from construction or processing,
                // keeping its stack trace.
                throw;
            }
        }

        #endregion
    }
}
