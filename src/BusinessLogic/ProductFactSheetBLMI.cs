using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Product Fact Sheet: one insurance product.
	/// </summary>
	public class ProductFactSheetBLMI : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public ProductFactSheetBLMI(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row: the Product's columns.
		/// </summary>
		/// <param name="parameters">ProductCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("ProductFactSheet", @"
				SELECT ProductCode, InsurerName, ProductName, PlanType, MinEntryAge, MaxEntryAge, MinSumAssured, Features
				FROM Product WHERE ProductCode = @ProductCode", parameters));
		}
	}
}
