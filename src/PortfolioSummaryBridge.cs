/*
 * Serves portfolio summary reports through IReportProcess by passing each ProcessData request to a
 * freshly built PortfolioSummaryBL. That object uses the DataLib given to the constructor. Nothing
 * persists between calls except that DataLib reference.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Class PortfolioSummaryBridge
    /// </summary>
    public class PortfolioSummaryBridge : IReportProcess
    {
        /// <summary>
        /// Shared by every PortfolioSummaryBL this bridge creates; its lifetime is the bridge's.
        /// </summary>
        private DataLib dataLibrary = null;

        /// <summary>
        /// Constructor PortfolioSummaryBridge
        /// </summary>
        /// <param name="datalib">(DataLib) DataLib object</param>
        public PortfolioSummaryBridge(DataLib datalib)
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
        public DataMembers ProcessData(ProcessParameters parameters)
        {
            PortfolioSummaryBL portfolioSummaryBL = null;

            try
            {
                portfolioSummaryBL = new PortfolioSummaryBL(this.dataLibrary);
                return portfolioSummaryBL.ProcessData(parameters);
            }
            catch
            {
                // A bare throw rethrows the business layer's exception unchanged, keeping its
                // original stack trace for the caller.
                throw;
            }
            finally
            {
                portfolioSummaryBL = null;
            }
        }

        #endregion
    }
}
