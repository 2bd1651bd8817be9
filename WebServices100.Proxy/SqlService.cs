/*
 * Implements ISqlService by passing each call unchanged to a channel from ClientHelper.Instance.
 * The constructor chooses that channel: default settings, an address with an empty token, or an
 * address with a token.
 */
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;
using System.Data;

namespace WebServices100.Proxy
{
    public class SqlService : ISqlService
    {
      private ISqlService channel;

      public SqlService()
      {
         this.channel = ClientHelper.Instance.CreateChannel<ISqlService>();
      }

      public SqlService(string adresse)
      {
         this.channel = ClientHelper.Instance.CreateChannel<ISqlService>(adresse,"");
      }

      public SqlService(string adresse,string token)
      {
         this.channel = ClientHelper.Instance.CreateChannel<ISqlService>(adresse,token);
      }

      #region
      /// <summary>
      /// The query text, parameters and schema variable name go to the channel as given, and a null
      /// parameter list is passed on as null, not as an empty list.
      /// </summary>
      public DataTable GetData(string query,List<WebSqlParameter> parameters = null,string schemaVariableName = null)
      {
         return this.channel.GetData(query,parameters,schemaVariableName);
      }

      public void ExecuteQuery(string query,List<WebSqlParameter> parameters = null,string schemaVariableName = null)
      {
         this.channel.ExecuteQuery(query,parameters,schemaVariableName);
      }
      #endregion

   }
}
