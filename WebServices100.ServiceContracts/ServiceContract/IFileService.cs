/*
 * WCF contract for article images and for files attached to articles or documents. Content is read
 * back as Stream results and sent up as byte arrays, while attachments are listed as metadata and
 * addressed by int id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IFileService
    {
        /// <summary>
        /// A Stream result must be closed by the caller once it has been read.
        /// </summary>
        [OperationContract]
        Stream GetArticleImage(string refArticle);

        /// <summary>
        /// Despite its name, this takes only the article reference and returns a Stream, like
        /// GetArticleImage.
        /// </summary>
        [OperationContract]
        Stream PostArticleImage(string refArticle);

        [OperationContract]
        bool DeleteArticleImage(string refArticle);

        [OperationContract]
        List<FichierLieArticle> GetFichiersLiesArticle(string refArticle);

        [OperationContract]
        FichierLieArticle GetFichierLieArticleById(int id);

        [OperationContract]
        FichierLieDocument GetFichierLieDocumentById(int id);

        /// <summary>
        /// This takes the document type as a string, whereas GetFichiersLiesDocument takes a
        /// TypeDocument enum.
        /// </summary>
        [OperationContract]
        List<FichierLieDocument> FichiersLiesDocument(string typeDocument, string numeroDocument);

        [OperationContract]
        List<FichierLieDocument> GetFichiersLiesDocument(TypeDocument typeDocument, string numeroDocument);

        [OperationContract]
        Stream GetArticleFichier(int id);

        [OperationContract]
        bool DeleteArticleFichier(int id);

        [OperationContract]
        Stream GetDocumentFichier(int id);

        [OperationContract]
        bool DeleteDocumentFichier(int id);

        [OperationContract]
        List<FichierLieArticle> GetAllFichiersLiesArticle(List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// The whole file is sent as a byte array inside one message, so its size is bounded by the
        /// binding's message size quota.
        /// </summary>
        [OperationContract]
        bool AddArticleImage(string refArticle, string nomFichier, byte[] fichier);

        [OperationContract]
        bool AddArticleFichier(string refArticle, string nomFichier, byte[] fichier, string commentaire = "", Guid? guidCreateur = null);

        /// <summary>
        /// Document attachments are keyed by type and number, while article attachments are keyed
        /// by reference.
        /// </summary>
        [OperationContract]
        bool AddDocumentFichier(TypeDocument typeDocument, string numDocument, string nomFichier, byte[] fichier, string intitule = "", Guid? guidCreateur = null);
    }
}
