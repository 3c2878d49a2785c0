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
		public DataLib DataLib { get; } = Create(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "SampleData.sql")));

		/// <summary>
		/// A new in-memory database with the schema and the given data.
		/// </summary>
		public static DataLib Create(string data)
		{
			DataLib dataLib = new DataLib("Data Source=:memory:");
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
