/*
 * Forwards requests for the newer product fact sheet report from IReportProcess to
 * ProductFactSheetNewBLMI. A single business object is created lazily from the constructor's
 * DataLib and reused for all later calls. Exceptions propagate directly, since none are caught.
 */
using Bralerio.Shared.Report;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Class ProductFactSheetNewBridgeMI
    /// </summary>
    public class ProductFactSheetNewBridgeMI : IReportProcess
    {
        /// <summary>
        /// Created on the first ProcessData call and kept for the bridge's lifetime.
        /// </summary>
        ProductFactSheetNewBLMI productFactSheetNewBL = null;
        DataLib dataLib = null;

        /// <summary>
        /// Construtor for ProductFactSheetNewBridgeMI
        /// </summary>
        /// <param name="dataLibrary">(DataLib) DataLib object</param>
        public ProductFactSheetNewBridgeMI(DataLib dataLibrary)
        {
            dataLib = dataLibrary;
        }

        #region IReportProcess Members

        /// <summary>
        /// ProcessData
        /// </summary>
        /// <param name="parameters">(ProcessParameters) ProcessParameters object</param>
        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Must precede the next line, which assumes productFactSheetNewBL is no longer null.
            CreateBLInstance();
            return productFactSheetNewBL.ProcessData(parameters);
        }

        #endregion

        #region Create BL instance
        private void CreateBLInstance()
        {
            if (productFactSheetNewBL == null)
                productFactSheetNewBL = new ProductFactSheetNewBLMI(dataLib);
        }
        #endregion
    }
}
