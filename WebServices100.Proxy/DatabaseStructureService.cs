/*
 * Implements IDatabaseStructureService by passing each call through to a channel created by
 * ClientHelper.Instance. The constructor chooses the channel: with no argument the helper's
 * defaults apply, an address alone is sent with an empty token, and an address with a token sends
 * both.
 */
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    public class DatabaseStructureService : IDatabaseStructureService
    {
      private IDatabaseStructureService channel;

      public DatabaseStructureService()
      {
         this.channel = ClientHelper.Instance.CreateChannel<IDatabaseStructureService>();
      }

      public DatabaseStructureService(string adresse)
      {
         this.channel = ClientHelper.Instance.CreateChannel<IDatabaseStructureService>(adresse,"");
      }

      public DatabaseStructureService(string adresse,string token)
      {
         this.channel = ClientHelper.Instance.CreateChannel<IDatabaseStructureService>(adresse,token);
      }

      #region
      /// <summary>
      /// Methode permettant de savoir si une base est compatible gescom
      /// </summary>
      public bool HaveGescomInstalled()
      {
         // The result is the channel's answer as is, with no local check.
         return this.channel.HaveGescomInstalled();
      }
      #endregion
   }
}
