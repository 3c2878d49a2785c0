/*
 * Runs one named report bridge against a SQLite database and prints each returned table as
 * pipe-separated text: it seeds an empty database, resolves the bridge from the first argument,
 * and fills its parameters from the remaining Name=Value arguments.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;

namespace Example
{
	/// <summary>
	/// Does the report engine's part: dotnet run --project example -- BridgeClass Name=Value ...
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Opens the database, creates the named bridge, runs it and prints its tables.
		/// </summary>
		public static int Main(string[] args)
		{
			try
			{
				DataLib dataLibrary = new DataLib(Environment.GetEnvironmentVariable("DATALIB_CONNECTION") ?? "Data Source=vmgold.db");
				// Seeding runs only when sqlite_master lists no tables, with the schema script
				// before the sample data.
				if (Convert.ToInt64(dataLibrary.GetDataTable("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'", null).Rows[0][0]) == 0)
				{
					dataLibrary.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Database", "Schema.sql")));
					dataLibrary.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "SampleData.sql")));
				}
				string bridgeName = args.Length > 0 ? args[0] : "";
				// The bridge is a bare class name, resolved in the namespace and assembly of
				// AssetAllocationBridge, and it needs a constructor taking a DataLib.
				Type bridgeType = typeof(AssetAllocationBridge).Assembly.GetType(typeof(AssetAllocationBridge).Namespace + "." + bridgeName);
				if (bridgeType == null || !typeof(IReportProcess).IsAssignableFrom(bridgeType))
					throw new ArgumentException("No report bridge named '" + bridgeName + "'.");
				IReportProcess bridge = (IReportProcess)Activator.CreateInstance(bridgeType, dataLibrary);
				ProcessParameters parameters = new ProcessParameters();
				foreach (string pair in args.Skip(1))
				{
					int equals = pair.IndexOf('=');
					// The split is at the first '=', so "Year=2024=x" gives Year and "2024=x"; an
					// argument with no '=' gets the key "" and keeps its whole text as the value.
					parameters[pair.Substring(0, Math.Max(equals, 0))] = pair.Substring(equals + 1);
				}
				foreach (DataTable table in bridge.ProcessData(parameters).Tables)
				{
					Console.WriteLine(table.TableName);
					Console.WriteLine(string.Join(" | ", table.Columns.Cast<DataColumn>().Select(column => column.ColumnName)));
					foreach (DataRow row in table.Rows)
						Console.WriteLine(string.Join(" | ", row.ItemArray.Select(value => Convert.ToString(value, CultureInfo.InvariantCulture))));
					Console.WriteLine();
				}
				return 0;
			}
			catch (Exception exception)
			{
				// Any failure prints only its message and exits with code 1.
				Console.Error.WriteLine(exception.Message);
				return 1;
			}
		}
	}
}
