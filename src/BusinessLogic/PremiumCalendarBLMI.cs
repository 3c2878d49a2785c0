using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Premium Calendar: the client's premiums due in each month of a year.
	/// </summary>
	public class PremiumCalendarBLMI : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public PremiumCalendarBLMI(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a policy with a premium due in the year: PolicyNo, ProductName, Jan ... Dec (the premium due in the month, else 0), Total.
		/// </summary>
		/// <param name="parameters">ClientCode, Year</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("PremiumCalendar", @"
				SELECT d.PolicyNo, p.ProductName,
					ROUND(SUM(CASE WHEN strftime('%m', d.DueDate) = '01' THEN d.Premium ELSE 0 END), 2) AS Jan,
					ROUND(SUM(CASE WHEN strftime('%m', d.DueDate) = '02' THEN d.Premium ELSE 0 END), 2) AS Feb,
					ROUND(SUM(CASE WHEN strftime('%m', d.DueDate) = '03' THEN d.Premium ELSE 0 END), 2) AS Mar,
					ROUND(SUM(CASE WHEN strftime('%m', d.DueDate) = '04' THEN d.Premium ELSE 0 END), 2) AS Apr,
					ROUND(SUM(CASE WHEN strftime('%m', d.DueDate) = '05' THEN d.Premium ELSE 0 END), 2) AS May,
					ROUND(SUM(CASE WHEN strftime('%m', d.DueDate) = '06' THEN d.Premium ELSE 0 END), 2) AS Jun,
					ROUND(SUM(CASE WHEN strftime('%m', d.DueDate) = '07' THEN d.Premium ELSE 0 END), 2) AS Jul,
					ROUND(SUM(CASE WHEN strftime('%m', d.DueDate) = '08' THEN d.Premium ELSE 0 END), 2) AS Aug,
					ROUND(SUM(CASE WHEN strftime('%m', d.DueDate) = '09' THEN d.Premium ELSE 0 END), 2) AS Sep,
					ROUND(SUM(CASE WHEN strftime('%m', d.DueDate) = '10' THEN d.Premium ELSE 0 END), 2) AS Oct,
					ROUND(SUM(CASE WHEN strftime('%m', d.DueDate) = '11' THEN d.Premium ELSE 0 END), 2) AS Nov,
					ROUND(SUM(CASE WHEN strftime('%m', d.DueDate) = '12' THEN d.Premium ELSE 0 END), 2) AS Dec,
					ROUND(SUM(d.Premium), 2) AS Total
				FROM vw_PremiumDue d
				JOIN vw_Policy p ON p.PolicyNo = d.PolicyNo
				WHERE d.ClientCode = @ClientCode AND CAST(strftime('%Y', d.DueDate) AS INTEGER) = CAST(@Year AS INTEGER)
				GROUP BY d.PolicyNo ORDER BY d.PolicyNo", parameters));
		}
	}
}
