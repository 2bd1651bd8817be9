using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    /// <summary>
    /// Proxy for statistics, looked up by int index or by name.
    /// </summary>
    public class StatistiqueService : IStatistiqueService
    {
      private IStatistiqueService channel;

      public StatistiqueService()
      {
         this.channel = ClientHelper.Instance.CreateChannel<IStatistiqueService>();
      }

      public StatistiqueService(string adresse)
      {
         // Empty token when only an address is given.
         this.channel = ClientHelper.Instance.CreateChannel<IStatistiqueService>(adresse,"");
      }

      public StatistiqueService(string adresse,string token)
      {
         this.channel = ClientHelper.Instance.CreateChannel<IStatistiqueService>(adresse,token);
      }

      #region
      /// <summary>Retourne une statistique de la société</summary>
      /// <param name="indice">statistique</param>
      /// <returns>Statistique</returns>
      public Statistique GetByIndice(int indice)
      {
         return this.channel.GetByIndice(indice);
      }

      /// <summary>Retourne une statistique de la société</summary>
      /// <param name="name">statistique</param>
      /// <returns>Statistique</returns>
      public Statistique GetByName(string name)
      {
         return this.channel.GetByName(name);
      }

      /// <summary>Retourne la liste des statistiques de la société</summary>
      /// <returns>La liste des statistiques de la société</returns>
      public List<Statistique> GetList()
      {
         return this.channel.GetList();
      }

      /// <summary>
      /// Insere une statistique
      /// </summary>
      public Statistique Insert(Statistique statistique,Guid? guidCreateur = null)
      {
         return this.channel.Insert(statistique,guidCreateur);
      }

      /// <summary>Retourne la liste des statistiques de la société</summary>
      /// <returns>La liste des statistiques de la société</returns>
      public List<Statistique> Statistique()
      {
         return this.channel.Statistique();
      }

      /// <summary>
      /// Looks a statistic up by its title.
      /// </summary>
      public Statistique StatistiqueIntitule(string intitule)
      {
         return this.channel.StatistiqueIntitule(intitule);
      }
      #endregion

   }
}
