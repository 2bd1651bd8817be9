using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;
using System.IO;

namespace WebServices100.Proxy
{
    /// <summary>
    /// File proxy; the constructors that take an address open a streamed channel, unlike the
    /// parameterless one.
    /// </summary>
    public class FileService : IFileService
    {
      private IFileService channel;

      public FileService()
      {
         // This channel is not the streamed kind, unlike the two constructors that take an
         // address.
         this.channel = ClientHelper.Instance.CreateChannel<IFileService>();
      }

      public FileService(string adresse)
      {
         // Streamed channel so the Stream-returning calls can carry file content.
         this.channel = ClientHelper.Instance.CreateChannelStreamed<IFileService>(adresse,"");
      }

      public FileService(string adresse,string token)
      {
         this.channel = ClientHelper.Instance.CreateChannelStreamed<IFileService>(adresse,token);
      }

      #region
      /// <summary>Retourne le fichier image lié à un article</summary>
      /// <param name="refArticle">article</param>
      /// <returns>Stream</returns>
      [Obsolete]
      public Stream GetArticleImage(string refArticle)
      {
         return this.channel.GetArticleImage(refArticle);
      }
      /// <summary>Permet de poster le fichier image d'un article.</summary>
      /// <param name="refArticle">article</param>
      public Stream PostArticleImage(string refArticle)
      {
         return this.channel.PostArticleImage(refArticle);
      }
      /// <summary>Permet de supprimer l'image lié à un article</summary>
      /// <param name="refArticle">article</param>
      /// <returns>Résultat de la suppression (Si vrai, la suppression à réussie)</returns>
      public bool DeleteArticleImage(string refArticle)
      {
         return this.channel.DeleteArticleImage(refArticle);
      }

      /// <summary>Retourne la liste des fichiers liés à un article</summary>
      /// <param name="refArticle">article</param>
      /// <returns>Liste des fichiers liés à l'article</returns>
      public List<FichierLieArticle> GetFichiersLiesArticle(string refArticle)
      {
         return this.channel.GetFichiersLiesArticle(refArticle);
      }

      /// <summary>
      /// Retourne les informations d'un fichier lié à un article
      /// </summary>
      public FichierLieArticle GetFichierLieArticleById(int id)
      {
         return this.channel.GetFichierLieArticleById(id);
      }
      /// <summary>
      /// Retourne les informations d'un fichier lié à un document
      /// </summary>
      public FichierLieDocument GetFichierLieDocumentById(int id)
      {
         return this.channel.GetFichierLieDocumentById(id);
      }

      /// <summary>Retourne la liste des fichiers liés à un document</summary>
      /// <param name="typeDocument">Type du document</param>
      /// <param name="numeroDocument">Numero du document</param>
      /// <returns>Liste des fichiers liés au document</returns>
      public List<FichierLieDocument> FichiersLiesDocument(string typeDocument,string numeroDocument)
      {
         return this.channel.FichiersLiesDocument(typeDocument,numeroDocument);
      }

      /// <summary>Retourne la liste des fichiers liés à un document</summary>
      /// <param name="typeDocument">Type du document</param>
      /// <param name="numeroDocument">Numero du document</param>
      /// <returns>Liste des fichiers liés au document</returns>
      public List<FichierLieDocument> GetFichiersLiesDocument(TypeDocument typeDocument,string numeroDocument)
      {
         return this.channel.GetFichiersLiesDocument(typeDocument,numeroDocument);
      }


      /// <summary>Retourne un fichier lié à un article</summary>
      /// <param name="id">Identifiant du fichier</param>
      /// <returns>Stream</returns>
      public Stream GetArticleFichier(int id)
      {
         return this.channel.GetArticleFichier(id);
      }

      /// <summary>Permet de supprimer un fichier lié à un article</summary>
      /// <param name="id">Identifiant du fichier</param>
      /// <returns>Résultat de la suppression (Si vrai, la suppression à réussie)</returns>
      public bool DeleteArticleFichier(int id)
      {
         return this.channel.DeleteArticleFichier(id);
      }
      /// <summary>Retourne un fichier lié à un document</summary>
      /// <param name="id">Identifiant du fichier</param>
      /// <returns>Stream</returns>
      public Stream GetDocumentFichier(int id)
      {
         return this.channel.GetDocumentFichier(id);
      }

      /// <summary>Permet de supprimer un fichier lié à un document</summary>
      /// <param name="id">Identifiant du fichier</param>
      /// <returns>Résultat de la suppression (Si vrai, la suppression à réussie)</returns>
      public bool DeleteDocumentFichier(int id)
      {
         return this.channel.DeleteDocumentFichier(id);
      }

      /// <summary>
      /// Retourne la liste des fichiers liés à des articles
      /// </summary>
      public List<FichierLieArticle> GetAllFichiersLiesArticle(List<Order> orders = null,int pageNumber = 0,int rowsPerPage = 0)
      {
         return this.channel.GetAllFichiersLiesArticle(orders,pageNumber,rowsPerPage);
      }


      /// <summary>Permet d'ajouter le fichier image d'un article.</summary>
      /// <param name="refArticle">article</param>
      public bool AddArticleImage(string refArticle,string nomFichier,byte[] fichier)
      {
         return this.channel.AddArticleImage(refArticle,nomFichier,fichier);
      }

      /// <summary>Permet d'ajouter le fichier lié à un article.</summary>
      /// <param name="refArticle">article</param>
      /// <param name="nomFichier">Nom du fichier</param>
      /// <returns>Résultat de l'ajout (Si vrai, l'ajout' a réussi</returns>
      public bool AddArticleFichier(string refArticle,string nomFichier,byte[] fichier,string commentaire = "",Guid? guidCreateur = null)
      {
         return this.channel.AddArticleFichier(refArticle,nomFichier,fichier,commentaire,guidCreateur);
      }

      /// <summary>Permet d'ajouter le fichier lié à un document.</summary>
      /// <param name="typeDocument">Type de document</param>
      /// <param name="numDocument">Numéro du document</param>
      /// <param name="nomFichier">Nom du fichier</param>
      /// <returns>Résultat de l'ajout (Si vrai, l'ajout' a réussi</returns>
      public bool AddDocumentFichier(TypeDocument typeDocument,string numDocument,string nomFichier,byte[] fichier,string intitule = "",Guid? guidCreateur = null)
      {
         return this.channel.AddDocumentFichier(typeDocument, numDocument, nomFichier, fichier, intitule, guidCreateur);
      }
      #endregion

   }
}
