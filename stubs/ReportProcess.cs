// Stand-in for the maker's report framework (Bralerio.Shared.Report), which is not available here:
// only the members the bridges use.
using System.Collections.Generic;
using System.Data;

namespace Bralerio.Shared.Report
{
	/// <summary>
	/// What the report engine calls for one report.
	/// </summary>
	public interface IReportProcess
	{
		/// <summary>
		/// Builds the renderable content of the report from the request's parameters.
		/// </summary>
		DataMembers ProcessData(ProcessParameters parameters);
	}

	/// <summary>
	/// The request's values by name (ClientCode, FromDate, ...).
	/// </summary>
	public class ProcessParameters : Dictionary<string, object>
	{
	}

	/// <summary>
	/// The renderable content: one table a report section.
	/// </summary>
	public class DataMembers : DataSet
	{
	}
}
