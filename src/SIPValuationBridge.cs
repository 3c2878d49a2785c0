/*
 * Handles SIP valuation report requests arriving through IReportProcess. It creates a new
 * SIPValuationBL per ProcessData call from the DataLib given at construction and returns that
 * object's DataMembers. Calls share nothing but the DataLib reference.
 */
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Class SIPValuationBridge
    /// </summary>
    public class SIPValuationBridge : IReportProcess
    {
        /// <summary>
        /// Passed unchanged to each SIPValuationBL; a null constructor argument stays null here.
        /// </summary>
        private DataLib dataLibrary = null;

        /// <summary>
        /// Constructor SIPValuationBridge
        /// </summary>
        /// <param name="datalib">(DataLib) DataLib object</param>
        public SIPValuationBridge(DataLib datalib)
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
            SIPValuationBL sipValuationBL = null;

            try
            {
                sipValuationBL = new SIPValuationBL(this.dataLibrary);
                return sipValuationBL.ProcessData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Executes after the return value is captured, so the caller still receives the
                // DataMembers.
                sipValuationBL = null;
            }
        }

        #endregion
    }
}
