/*
 * Runs caller-supplied SQL text against the Sage database: GetData returns the rows as a
 * DataTable, and ExecuteQuery returns nothing. Both reject a blank query and translate the
 * service's WebSqlParameter list into SqlClient parameters. They then pass the query, the
 * parameters and schemaVariableName unchanged to the SageManager's SqlManager. Any failure goes
 * through ExceptionHelper.ThrowFaultException.
 */
using Veldevo.SageFramework.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using WebServices100.Core.Helpers;
using WebServices100.Model.DataContract;

namespace WebServices100.Core
{
    public class SqlService : ServiceContracts.ServiceContract.ISqlService
    {
        public DataTable GetData(string query, List<WebSqlParameter> parameters = null, string schemaVariableName = null)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(query)) ExceptionHelper.Instance.ThrowArgumentException("query");
                var sageManager = ManagerHelper.Instance.SageManager;
                var sqlParameters = this.ConvertToSqlParameter(parameters);
                return sageManager.SqlManager.GetData(query, sqlParameters, schemaVariableName);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public void ExecuteQuery(string query, List<WebSqlParameter> parameters = null, string schemaVariableName = null)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(query)) ExceptionHelper.Instance.ThrowArgumentException("query");
                var sageManager = ManagerHelper.Instance.SageManager;
                var sqlParameters = this.ConvertToSqlParameter(parameters);
                sageManager.SqlManager.ExecuteQuery(query, sqlParameters, schemaVariableName);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Copies each WebSqlParameter into a new SqlParameter, keeping list order. A null or empty
        /// list yields null rather than an empty list, so the SqlManager gets the same value for
        /// "no parameters" in both cases.
        /// </summary>
        private List<SqlParameter> ConvertToSqlParameter(List<WebSqlParameter> parameters)
        {
            List<SqlParameter> sqlParameters = null;
            if (parameters != null && parameters.Count > 0)
            {
                sqlParameters = new List<SqlParameter>();
                parameters.ForEach(p =>
                {
                    // A Direction of 0 is not a ParameterDirection member, so an unset direction
                    // becomes Input; e.g. Direction 0 becomes Input, while Output stays Output.
                    // The SqlDbType value is assigned to DbType, and Value is passed as given.
                    sqlParameters.Add(new SqlParameter
                    {
                        ParameterName = p.ParameterName,
                        DbType = p.SqlDbType,
                        Direction = p.Direction == 0 ? ParameterDirection.Input : p.Direction,
                        IsNullable = p.IsNullable,
                        Value = p.Value,
                        Precision = p.Precision,
                        Scale = p.Scale,
                        Size = p.Size
                    });
                });
            }
            return sqlParameters;
        }
    }
}
