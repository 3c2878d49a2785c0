using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Long Term Gain Loss: the realised gains of the period held for more than 365 days.
	/// </summary>
	public class LongTermBL : FifoLotBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public LongTermBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// The GainLossBL rows whose Term is Long.
		/// </summary>
		/// <param name="parameters">ClientCode, FromDate, ToDate</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return GainLossOfTerm(parameters, "Long", "LongTermGainLoss");
		}
	}
}
