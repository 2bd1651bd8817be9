/*
 * Declares two WCF operations that send a query text with optional parameters and a schema
 * variable name: one returns the rows as a DataTable, the other returns nothing but, not being
 * one-way, still waits for the reply and receives any fault.
 */
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface ISqlService
    {
        [OperationContract]
        DataTable GetData(string query, List<WebSqlParameter> parameters = null, string schemaVariableName = null);

        [OperationContract]
        void ExecuteQuery(string query, List<WebSqlParameter> parameters = null, string schemaVariableName = null);
    }
}
