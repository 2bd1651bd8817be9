// Part of the accounting framework stand-in (see SageManager.cs): SQL run on the company's
// database, here the SQLite file beside the company's JSON data (same name, extension .db).
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Mono.Data.Sqlite;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework.Managers
{
    public class SqlManager
    {
        private readonly SageConfig config;

        public SqlManager(SageConfig config)
        {
            this.config = config;
        }

        public DataTable GetData(string query, List<SqlParameter> parameters, string schemaVariableName)
        {
            using (SqliteConnection connection = this.Open())
            using (SqliteCommand command = this.Command(connection, query, parameters, schemaVariableName))
            using (IDataReader reader = command.ExecuteReader())
            {
                DataTable table = new DataTable("Data");
                table.Load(reader);
                return table;
            }
        }

        public void ExecuteQuery(string query, List<SqlParameter> parameters, string schemaVariableName)
        {
            using (SqliteConnection connection = this.Open())
            using (SqliteCommand command = this.Command(connection, query, parameters, schemaVariableName))
            {
                command.ExecuteNonQuery();
            }
        }

        private SqliteConnection Open()
        {
            string path = Path.ChangeExtension(Path.GetFullPath(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, this.config.DbName ?? string.Empty)), ".db");
            SqliteConnection connection = new SqliteConnection($"Data Source={path}");
            connection.Open();
            return connection;
        }

        /// <summary>
        /// The schema variable, when named, stands in the query for the configured schema.
        /// </summary>
        private SqliteCommand Command(SqliteConnection connection, string query, List<SqlParameter> parameters, string schemaVariableName)
        {
            if (!string.IsNullOrEmpty(schemaVariableName))
            {
                query = query.Replace(schemaVariableName, this.config.SchemaName);
            }
            SqliteCommand command = new SqliteCommand(query, connection);
            foreach (SqlParameter parameter in parameters ?? new List<SqlParameter>())
            {
                command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.DbType) { Value = parameter.Value, Direction = parameter.Direction });
            }
            return command;
        }
    }
}
