// Stand-in for the maker's data-access library (Bralerio.Shared.DataAccess), which is not available
// here: the members the reports use, over SQLite through Microsoft.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.Sqlite;

namespace Bralerio.Shared.DataAccess
{
	/// <summary>
	/// Runs SQL on one open connection, so that an in-memory database lives as long as this object.
	/// </summary>
	public class DataLib
	{
		/// <summary>
		/// The open connection.
		/// </summary>
		SqliteConnection connection = null;

		/// <summary>
		/// Opens the database named by the environment variable DATALIB_CONNECTION.
		/// </summary>
		public DataLib() : this(Environment.GetEnvironmentVariable("DATALIB_CONNECTION"))
		{
		}

		/// <summary>
		/// Opens the database of the connection string.
		/// </summary>
		public DataLib(string connectionString)
		{
			connection = new SqliteConnection(connectionString);
			connection.Open();
		}

		/// <summary>
		/// Runs a query, binding each parameter as @Name, and returns its rows. A column takes the type
		/// of its values when they share one (whole numbers with decimals become double), else object.
		/// </summary>
		public DataTable GetDataTable(string sql, IDictionary<string, object> parameters)
		{
			using (SqliteCommand command = new SqliteCommand(sql, connection))
			{
				// Creates the parameter collection even when it stays empty, so that the error for a
				// missing parameter names it.
				command.Parameters.Clear();
				if (parameters != null)
				{
					foreach (KeyValuePair<string, object> parameter in parameters)
					{
						command.Parameters.AddWithValue("@" + parameter.Key, parameter.Value ?? DBNull.Value);
					}
				}
				using (SqliteDataReader reader = command.ExecuteReader())
				{
					List<object[]> rows = new List<object[]>();
					while (reader.Read())
					{
						object[] values = new object[reader.FieldCount];
						reader.GetValues(values);
						rows.Add(values);
					}
					DataTable table = new DataTable();
					for (int column = 0; column < reader.FieldCount; column++)
					{
						Type type = null;
						foreach (object[] row in rows)
						{
							Type valueType = row[column].GetType();
							if (valueType == typeof(DBNull) || valueType == type)
								continue;
							if (type == null)
								type = valueType;
							else if ((type == typeof(long) || type == typeof(double)) && (valueType == typeof(long) || valueType == typeof(double)))
								type = typeof(double);
							else
								type = typeof(object);
						}
						table.Columns.Add(reader.GetName(column), type ?? typeof(object));
					}
					foreach (object[] row in rows)
					{
						table.Rows.Add(row);
					}
					return table;
				}
			}
		}

		/// <summary>
		/// Runs a script of one or more statements, such as the schema or the sample data.
		/// </summary>
		public void ExecuteNonQuery(string sql)
		{
			using (SqliteCommand command = new SqliteCommand(sql, connection))
			{
				command.ExecuteNonQuery();
			}
		}
	}
}
