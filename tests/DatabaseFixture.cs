using System;
using System.IO;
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
	}

	[CollectionDefinition("Database")]
	public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
	{
	}
}
