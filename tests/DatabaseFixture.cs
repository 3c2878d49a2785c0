using System;
using System.Data;
using System.IO;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Xunit;

namespace Reports.Tests
{
	/// <summary>
	/// One in-memory database loaded with Schema.sql and the sample data, shared by the tests.
	/// </summary>
	public class DatabaseFixture
	{
		public static readonly string SampleData = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "SampleData.sql"));

		public DataLib DataLib { get; } = Create(SampleData);

		/// <summary>
		/// A new database, in memory unless another connection string is given, with the schema and the given data.
		/// </summary>
		public static DataLib Create(string data, string connectionString = "Data Source=:memory:")
		{
			DataLib dataLib = new DataLib(connectionString);
			dataLib.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Database", "Schema.sql")));
			dataLib.ExecuteNonQuery(data);
			return dataLib;
		}

		/// <summary>
		/// Runs the bridge with the Name=Value pairs as its parameters and returns its tables.
		/// </summary>
		public static DataTableCollection Run(IReportProcess bridge, params string[] pairs)
		{
			ProcessParameters parameters = new ProcessParameters();
			foreach (string pair in pairs)
				parameters[pair.Split('=')[0]] = pair.Split('=')[1];
			return bridge.ProcessData(parameters).Tables;
		}
	}

	[CollectionDefinition("Database")]
	public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
	{
	}
}
