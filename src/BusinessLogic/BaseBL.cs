using System.Data;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Holds the data library of a business-logic class and runs its queries into report tables.
	/// </summary>
	public class BaseBL
	{
		/// <summary>
		/// Variable Declaration.
		/// </summary>
		protected DataLib dataLibrary = null;

		/// <summary>
		/// This is a constructor; a null data library is replaced by one on DATALIB_CONNECTION.
		/// </summary>
		public BaseBL(DataLib datalib)
		{
			this.dataLibrary = datalib ?? new DataLib();
		}

		/// <summary>
		/// Runs the query with the request parameters bound by name, into a table of the given name.
		/// </summary>
		protected DataTable GetTable(string tableName, string sql, ProcessParameters parameters)
		{
			DataTable table = dataLibrary.GetDataTable(sql, parameters);
			table.TableName = tableName;
			return table;
		}

		/// <summary>
		/// Puts the tables, in order, into the renderable content of a report.
		/// </summary>
		protected static DataMembers ToDataMembers(params DataTable[] tables)
		{
			DataMembers dataMembers = new DataMembers();
			foreach (DataTable table in tables)
			{
				if (table.DataSet != null)
					table.DataSet.Tables.Remove(table);
				dataMembers.Tables.Add(table);
			}
			return dataMembers;
		}
	}
}
