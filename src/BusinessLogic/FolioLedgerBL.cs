using System;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Placeholder until its report is written.
	/// </summary>
	public class FolioLedgerBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public FolioLedgerBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// Not written yet.
		/// </summary>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			throw new NotImplementedException();
		}
	}
}
