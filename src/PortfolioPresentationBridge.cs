/*
 * Connects the report pipeline's IReportProcess contract to the portfolio presentation business
 * layer. The constructor stores a DataLib, and each ProcessData call builds a new
 * PortfolioPresentationBL on it and returns that object's DataMembers for the given parameters. No
 * business object outlives a call, so the only state shared across calls is the stored DataLib
 * reference.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Class PortfolioPresentationBridge
    /// </summary>
    public class PortfolioPresentationBridge : IReportProcess
    {
        /// <summary>
        /// Set once by the constructor and passed to every PortfolioPresentationBL that ProcessData
        /// creates; a null argument is stored as is.
        /// </summary>
        private DataLib dataLibrary = null;

        /// <summary>
        /// Constructor for PortfolioPresentationBridge
        /// </summary>
        /// <param name="datalib">(DataLib) DataLib object</param>
        public PortfolioPresentationBridge(DataLib datalib)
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
            PortfolioPresentationBL portfolioPresentationBL = null;
            try
            {
                portfolioPresentationBL = new PortfolioPresentationBL(this.dataLibrary);
                return portfolioPresentationBL.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Clearing the local runs after the return value is already taken, so the caller
                // still receives the DataMembers.
                portfolioPresentationBL = null;
            }
        }

        #endregion
    }
}
