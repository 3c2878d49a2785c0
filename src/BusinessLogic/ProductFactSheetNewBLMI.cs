using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Product Fact Sheet (new): one insurance product, with its insurer's ULIP funds for a ULIP.
	/// </summary>
	public class ProductFactSheetNewBLMI : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public ProductFactSheetNewBLMI(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// Two tables: the product row of ProductFactSheetBLMI, and the insurer's ULIP funds with their
		/// latest NAV (FundName, FundType, NavDate, Nav) for a ULIP product, empty for any other.
		/// </summary>
		/// <param name="parameters">ProductCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(new ProductFactSheetBLMI(dataLibrary).ProcessData(parameters).Tables[0], GetTable("UlipFunds", @"
				SELECT f.FundName, f.FundType, n.NavDate, n.Nav
				FROM Product p
				JOIN UlipFund f ON f.InsurerName = p.InsurerName
				LEFT JOIN UlipNav n ON n.FundCode = f.FundCode AND n.NavDate = (SELECT MAX(NavDate) FROM UlipNav WHERE FundCode = f.FundCode)
				WHERE p.ProductCode = @ProductCode AND p.PlanType = 'ULIP'
				ORDER BY f.FundName", parameters));
		}
	}
}
