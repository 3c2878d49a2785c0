/*
 * Routes portfolio transaction summary report requests from the IReportProcess interface to
 * PortfolioTransactionSummaryBL. Each ProcessData call builds a new business object on the DataLib
 * captured at construction, forwards the parameters, and returns the resulting DataMembers.
 * Successive calls therefore share only the DataLib.
 */
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.Report;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;


namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Class PortfolioTransactionSummaryBridge
    /// </summary>
    public class PortfolioTransactionSummaryBridge : IReportProcess
    {
        /// <summary>
        /// Held for the bridge's lifetime and handed to each PortfolioTransactionSummaryBL; a null
        /// argument is stored without checks.
        /// </summary>
        private DataLib dataLibrary = null;

        /// <summary>
        /// Constructor for PortfolioTransactionSummaryBridge
        /// </summary>
        /// <param name="dataLib">(DataLib) DataLib object</param>
        public PortfolioTransactionSummaryBridge(DataLib dataLib)
        {
            try
            {
                this.dataLibrary = dataLib;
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
            PortfolioTransactionSummaryBL portfolioTransactionSummaryBL = null;

            try
            {
                portfolioTransactionSummaryBL = new PortfolioTransactionSummaryBL(this.dataLibrary);
                return portfolioTransactionSummaryBL.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs after the result has been taken for return, so nulling the local does not
                // affect what the caller gets.
                portfolioTransactionSummaryBL = null;
            }
        }

        #endregion
    }
}
