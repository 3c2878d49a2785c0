using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Life Insurance CRM Premium Calendar: the premiums due in each month of a year over all clients.
	/// </summary>
	public class LifeInsuranceCRMPremiumCalendarBLMI : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public LifeInsuranceCRMPremiumCalendarBLMI(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a month of the year with a premium due: Month (1-12), Policies, PremiumDue.
		/// </summary>
		/// <param name="parameters">Year</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("LifeInsuranceCRMPremiumCalendar", @"
				SELECT CAST(strftime('%m', DueDate) AS INTEGER) AS Month, COUNT(DISTINCT PolicyNo) AS Policies, ROUND(SUM(Premium), 2) AS PremiumDue
				FROM vw_PremiumDue
				WHERE CAST(strftime('%Y', DueDate) AS INTEGER) = CAST(@Year AS INTEGER)
				GROUP BY Month ORDER BY Month", parameters));
		}
	}
}
