using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    /// <summary>
    /// Custom-field proxy; most fields come in pairs, a Get-prefixed method and a shorter alias,
    /// each calling its own operation on the channel.
    /// </summary>
    public class InfoLibreService : IInfoLibreService
    {
      /// <summary>
      /// Fixed at construction; every call on this instance goes through this channel.
      /// </summary>
      private IInfoLibreService channel;

      public InfoLibreService()
      {
         // Without an address, the channel uses whatever defaults ClientHelper applies.
         this.channel = ClientHelper.Instance.CreateChannel<IInfoLibreService>();
      }

      public InfoLibreService(string adresse)
      {
         // Empty token when only an address is given.
         this.channel = ClientHelper.Instance.CreateChannel<IInfoLibreService>(adresse,"");
      }

      public InfoLibreService(string adresse,string token)
      {
         this.channel = ClientHelper.Instance.CreateChannel<IInfoLibreService>(adresse,token);
      }

      #region
      /// <summary>
      /// Retourne la liste d'information libre d'un tiers dans l'ordre d'indice
      /// </summary>
      public ListInfoLibre GetInfosLibresTiers()
      {
         return this.channel.GetInfosLibresTiers();
      }

      /// <summary>
      /// Retourne la liste d'information libre d'un tiers dans l'ordre d'indice
      /// </summary>
      public ListInfoLibre InfosLibresTiers()
      {
         return this.channel.InfosLibresTiers();
      }

      /// <summary>
      /// Retourne la liste d'information libre d'un compte général dans l'ordre d'indice
      /// </summary>
      public ListInfoLibre GetInfosLibresCompteGeneral()
      {
         return this.channel.GetInfosLibresCompteGeneral();
      }

      /// <summary>
      /// Retourne la liste d'information libre d'un compte général dans l'ordre d'indice
      /// </summary>
      public ListInfoLibre InfosLibresCompteGeneral()
      {
         return this.channel.InfosLibresCompteGeneral();
      }

      /// <summary>
      /// Retourne la liste d'information libre d'un compte analytique dans l'ordre d'indice
      /// </summary>
      public ListInfoLibre GetInfosLibresCompteAnalytique()
      {
         return this.channel.GetInfosLibresCompteAnalytique();
      }

      /// <summary>
      /// Retourne la liste d'information libre d'un compte analytique dans l'ordre d'indice
      /// </summary>
      public ListInfoLibre InfosLibresCompteAnalytique()
      {
         return this.channel.InfosLibresCompteAnalytique();
      }

      /// <summary>
      /// Retourne la liste d'information libre d'une ecriture dans l'ordre d'indice
      /// </summary>
      public ListInfoLibre GetInfosLibresEcriture()
      {
         return this.channel.GetInfosLibresEcriture();
      }

      /// <summary>
      /// Retourne la liste d'information libre d'une ecriture dans l'ordre d'indice
      /// </summary>
      public ListInfoLibre InfosLibresEcriture()
      {
         return this.channel.InfosLibresEcriture();
      }

      /// <summary>
      /// Retourne la liste d'information libre d'un article dans l'ordre d'indice
      /// </summary>
      public ListInfoLibre GetInfosLibresArticle()
      {
         return this.channel.GetInfosLibresArticle();
      }

      /// <summary>
      /// Retourne la liste d'information libre d'un article dans l'ordre d'indice
      /// </summary>
      public ListInfoLibre InfosLibresArticle()
      {
         return this.channel.InfosLibresArticle();
      }
      /// <summary>
      /// Retourne la liste d'information libre d'un document dans l'ordre d'indice
      /// </summary>
      public ListInfoLibre GetInfosLibresDocument()
      {
         return this.channel.GetInfosLibresDocument();
      }

      /// <summary>
      /// Retourne la liste d'information libre d'un document dans l'ordre d'indice
      /// </summary>
      public ListInfoLibre InfosLibresDocument()
      {
         return this.channel.InfosLibresDocument();
      }

      /// <summary>
      /// Retourne la liste d'information libre d'une ligne de document dans l'ordre d'indice
      /// </summary>
      public ListInfoLibre GetInfosLibresLigneDocument()
      {
         return this.channel.GetInfosLibresLigneDocument();
      }

      /// <summary>
      /// Retourne la liste d'information libre d'une ligne de document dans l'ordre d'indice
      /// </summary>
      public ListInfoLibre InfosLibresLigneDocument()
      {
         return this.channel.InfosLibresLigneDocument();
      }
      /// <summary>
      /// Retourne une liste de type intitule dans TYPEINFOLIBRE
      /// </summary>
      /// <param name="nomInfoLibre">le nom de l'information libre à rechercher</param>
      /// <returns>une liste de chaînes de caractères</returns>
      public List<string> GetListIntituleInfoLibreTypeTableArticle(string nomInfoLibre)
      {
         return this.channel.GetListIntituleInfoLibreTypeTableArticle(nomInfoLibre);
      }

      /// <summary>
      /// Retourne une liste de type intitule dans TYPEINFOLIBRE
      /// </summary>
      /// <param name="nom">le nom de l'information libre à rechercher</param>
      /// <returns>une liste de chaînes de caractères</returns>
      public List<string> InfoLibreTypeTableArticle(string nom)
      {
         return this.channel.InfoLibreTypeTableArticle(nom);
      }
      /// <summary>
      /// Retourne une liste de type intitule dans TYPEINFOLIBRE
      /// </summary>
      /// <param name="nomInfoLibre">le nom de l'information libre à rechercher</param>
      /// <returns>une liste de chaînes de caractères</returns>
      public List<string> GetListIntituleInfoLibreTypeTableLigneDocument(string nomInfoLibre)
      {
         return this.channel.GetListIntituleInfoLibreTypeTableLigneDocument(nomInfoLibre);
      }

      /// <summary>
      /// Retourne une liste de type intitule dans TYPEINFOLIBRE
      /// </summary>
      /// <param name="nom">le nom de l'information libre à rechercher</param>
      /// <returns>une liste de chaînes de caractères</returns>
      public List<string> InfoLibreTypeTableLigneDocument(string nom)
      {
         return this.channel.InfoLibreTypeTableLigneDocument(nom);
      }
      /// <summary>
      /// Retourne une liste de type intitule dans TYPEINFOLIBRE
      /// </summary>
      /// <param name="nomInfoLibre">le nom de l'information libre à rechercher</param>
      /// <returns>une liste de chaînes de caractères</returns>
      public List<string> GetListIntituleInfoLibreTypeTableDocument(string nomInfoLibre)
      {
         return this.channel.GetListIntituleInfoLibreTypeTableDocument(nomInfoLibre);
      }

      /// <summary>
      /// Retourne une liste de type intitule dans TYPEINFOLIBRE
      /// </summary>
      /// <param name="nom">le nom de l'information libre à rechercher</param>
      /// <returns>une liste de chaînes de caractères</returns>
      public List<string> InfoLibreTypeTableDocument(string nom)
      {
         return this.channel.InfoLibreTypeTableDocument(nom);
      }
      /// <summary>
      /// Retourne une liste de type intitule dans TYPEINFOLIBRE
      /// </summary>
      /// <param name="nomInfoLibre">le nom de l'information libre à rechercher</param>
      /// <returns>une liste de chaînes de caractères</returns>
      public List<string> GetListIntituleInfoLibreTypeTableTiers(string nomInfoLibre)
      {
         return this.channel.GetListIntituleInfoLibreTypeTableTiers(nomInfoLibre);
      }

      /// <summary>
      /// Retourne une liste de type intitule dans TYPEINFOLIBRE
      /// </summary>
      /// <param name="nom">le nom de l'information libre à rechercher</param>
      /// <returns>une liste de chaînes de caractères</returns>
      public List<string> InfoLibreTypeTableTiers(string nom)
      {
         return this.channel.InfoLibreTypeTableTiers(nom);
      }
      /// <summary>
      /// Retourne une liste de type intitule dans TYPEINFOLIBRE
      /// </summary>
      /// <param name="nomInfoLibre">le nom de l'information libre à rechercher</param>
      /// <returns>une liste de chaînes de caractères</returns>
      public List<string> GetListIntituleInfoLibreTypeTableCompteGeneral(string nomInfoLibre)
      {
         return this.channel.GetListIntituleInfoLibreTypeTableCompteGeneral(nomInfoLibre);
      }

      /// <summary>
      /// Retourne une liste de type intitule dans TYPEINFOLIBRE
      /// </summary>
      /// <param name="nom">le nom de l'information libre à rechercher</param>
      /// <returns>une liste de chaînes de caractères</returns>
      public List<string> InfoLibreTypeTableCompteGeneral(string nom)
      {
         return this.channel.InfoLibreTypeTableCompteGeneral(nom);
      }
      /// <summary>
      /// Retourne une liste de type intitule dans TYPEINFOLIBRE
      /// </summary>
      /// <param name="nomInfoLibre">le nom de l'information libre à rechercher</param>
      /// <returns>une liste de chaînes de caractères</returns>
      public List<string> GetListIntituleInfoLibreTypeTableCompteAnalytique(string nomInfoLibre)
      {
         return this.channel.GetListIntituleInfoLibreTypeTableCompteAnalytique(nomInfoLibre);
      }

      /// <summary>
      /// Retourne une liste de type intitule dans TYPEINFOLIBRE
      /// </summary>
      /// <param name="nom">le nom de l'information libre à rechercher</param>
      /// <returns>une liste de chaînes de caractères</returns>
      public List<string> InfoLibreTypeTableCompteAnalytique(string nom)
      {
         return this.channel.InfoLibreTypeTableCompteAnalytique(nom);
      }
      /// <summary>
      /// Retourne une liste de type intitule dans TYPEINFOLIBRE
      /// </summary>
      /// <param name="nomInfoLibre">le nom de l'information libre à rechercher</param>
      /// <returns>une liste de chaînes de caractères</returns>
      public List<string> GetListIntituleInfoLibreTypeTableEcriture(string nomInfoLibre)
      {
         return this.channel.GetListIntituleInfoLibreTypeTableEcriture(nomInfoLibre);
      }

      /// <summary>
      /// Retourne une liste de type intitule dans TYPEINFOLIBRE
      /// </summary>
      /// <param name="nom">le nom de l'information libre à rechercher</param>
      /// <returns>une liste de chaînes de caractères</returns>
      public List<string> InfoLibreTypeTableEcriture(string nom)
      {
         return this.channel.InfoLibreTypeTableEcriture(nom);
      }
      /// <summary>
      /// Retourne une liste de type intitule dans TYPEINFOLIBRE
      /// </summary>
      /// <param name="nomInfoLibre">le nom de l'information libre à rechercher</param>
      /// <returns>une liste de chaînes de caractères</returns>
      public List<string> GetListIntituleInfoLibreTypeTableRessources(string nomInfoLibre)
      {
         return this.channel.GetListIntituleInfoLibreTypeTableRessources(nomInfoLibre);
      }

      /// <summary>
      /// Retourne une liste de type intitule dans TYPEINFOLIBRE
      /// </summary>
      /// <param name="nom">le nom de l'information libre à rechercher</param>
      /// <returns>une liste de chaînes de caractères</returns>
      public List<string> InfoLibreTypeTableRessources(string nom)
      {
         return this.channel.InfoLibreTypeTableRessources(nom);
      }
      #endregion

   }
}
