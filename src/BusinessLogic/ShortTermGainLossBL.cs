using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Short Term Gain Loss: the realised gains of the period held for 365 days or less.
	/// </summary>
	public class ShortTermGainLossBL : FifoLotBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public ShortTermGainLossBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// The GainLossBL rows whose Term is Short.
		/// </summary>
		/// <param name="parameters">ClientCode, FromDate, ToDate</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return GainLossOfTerm(parameters, "Short", "ShortTermGainLoss");
		}
	}
}
