/*
 * Passes product fact sheet report requests through IReportProcess to ProductFactSheetBLMI. It
 * builds that business object from the stored DataLib on the first ProcessData call and reuses the
 * same instance afterwards. Nothing here catches exceptions, so failures from construction or
 * processing reach the caller as thrown.
 */
using Bralerio.Shared.Report;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// Summary description for ProductFactSheetBridgeMI
    /// </summary>
    public class ProductFactSheetBridgeMI : IReportProcess
    {
        /// <summary>
        /// Null until the first ProcessData; the same instance then serves every later call on this
        /// bridge.
        /// </summary>
        ProductFactSheetBLMI productFactSheetBL = null;
        /// <summary>
        /// Stays null when the parameterless constructor is used.
        /// </summary>
        DataLib dataLib = null;

        /// <summary>
        /// ProductFactSheetBridgeMI
        /// </summary>
        public ProductFactSheetBridgeMI()
        { }

        /// <summary>
        /// Constructor for ProductFactSheetBridgeMI 
        /// </summary>
        /// <param name="dataLibrary">(DataLib) DataLib object</param>
        public ProductFactSheetBridgeMI(DataLib dataLibrary)
        {
            dataLib = dataLibrary;
        }

        #region Create BL Instance
        private void CreateBLInstance()
        {
            if (productFactSheetBL == null)
                productFactSheetBL = new ProductFactSheetBLMI(dataLib);
        }
        #endregion

        #region IReportProcess Members
        /// <summary>
        /// ProcessData 
        /// </summary>
        public DataMembers ProcessData(ProcessParameters parameters)
        {
            // Ensures productFactSheetBL exists before it is dereferenced on the next line.
            CreateBLInstance();
            return productFactSheetBL.ProcessData(parameters);
        }
        #endregion
    }
}
