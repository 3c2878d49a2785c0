using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// LI Digital Handbook: the client, their policies and their ULIP funds together.
	/// </summary>
	public class LIDigitalHandbookBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public LIDigitalHandbookBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// Three tables: the client's row of Client, and the tables of InsuranceSummaryBLMI and
		/// InsurerUlipFundValuationBLMI.
		/// </summary>
		/// <param name="parameters">ClientCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("Client", "SELECT * FROM Client WHERE ClientCode = @ClientCode", parameters),
				new InsuranceSummaryBLMI(dataLibrary).ProcessData(parameters).Tables[0],
				new InsurerUlipFundValuationBLMI(dataLibrary).ProcessData(parameters).Tables[0]);
		}
	}
}
