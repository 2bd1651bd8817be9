/*
 * Exposes article images and linked files of articles and documents as streams, lists and mapped
 * data contracts, and stores or removes them both on disk and in the business records. Each call
 * reaches the records through ManagerHelper.Instance.SageManager and the disk through
 * FileManager.Instance. Stored names are turned into full paths with GetFullPath before any read,
 * write or delete. Every public method wraps its body in the same try/catch, passing any exception
 * to ExceptionHelper.Instance.ThrowFaultException. Upload and delete paths touch the disk first
 * and the record second.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;

using WebServices100.ServiceContracts.ServiceContract;

using DataModel = WebServices100.Model.DataContract;

namespace WebServices100.Core
{
    /// <summary>
    /// Holds no fields, so each call works only on the shared singletons it reaches. The catch
    /// blocks end with a bare throw: this rethrows the original exception if the fault helper
    /// returns, and it lets non-void methods compile because every path then ends in a return or a
    /// throw.
    /// </summary>
    public class FileService : IFileService
    {
        #region Articles

        /// <summary>
        /// Streams the file named by the article's Photo value, going from article reference to
        /// stored name to full path to download.
        /// </summary>
        public Stream GetArticleImage(string refArticle)
        {
            try
            {
                // A null, empty or whitespace-only reference such as "  " goes to the argument
                // helper before any lookup is made.
                if (string.IsNullOrWhiteSpace(refArticle))
                {
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(refArticle));
                }

                var article = ManagerHelper.Instance.SageManager.Gecomaes.ArticleManager.GetArticle(refArticle);

                var codePath = article.Photo;
                var imagePath = FileManager.Instance.GetFullPath(codePath);

                return FileManager.Instance.DownLoad(imagePath);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same path as GetArticleImage: it looks up the article, resolves Photo to a
        /// full path and returns the downloaded stream.
        /// </summary>
        public Stream PostArticleImage(string refArticle)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(refArticle))
                {
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(refArticle));
                }

                var article = ManagerHelper.Instance.SageManager.Gecomaes.ArticleManager.GetArticle(refArticle);

                var codePath = article.Photo;
                var imagePath = FileManager.Instance.GetFullPath(codePath);

                return FileManager.Instance.DownLoad(imagePath);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// The file is deleted from disk before the record is changed. If Delete throws, Photo
        /// keeps its value. If Update throws after a successful delete, the record still names a
        /// file that no longer exists.
        /// </summary>
        public bool DeleteArticleImage(string refArticle)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(refArticle))
                {
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(refArticle));
                }

                var uow = ManagerHelper.Instance.SageManager;
                var article = uow.Gecomaes.ArticleManager.GetArticle(refArticle);

                var fileName = article.Photo;
                var filePath = FileManager.Instance.GetFullPath(fileName);

                FileManager.Instance.Delete(filePath);
                // Photo is cleared only in memory here. The change reaches storage through the
                // Update call that follows.
                article.Photo = null;
                uow.Gecomaes.ArticleManager.Update(article);

                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Zero counts as an invalid id. A non-zero id with no matching linked-file record is
        /// reported below with a message built from the parameter name and value.
        /// </summary>
        public Stream GetArticleFichier(int id)
        {
            try
            {
                if (id == 0)
                {
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(id));
                }
                var fichLieArticle = ManagerHelper.Instance.SageManager.Gecomaes.FichierLieManager.GetFichierLieArticleById(id);
                // This ArgumentException is thrown inside the try, so it is caught below and
                // handed to the fault helper like any other error. For example, id 42 gives a
                // message naming "id" and 42.
                if (fichLieArticle == null) { throw new System.ArgumentException(string.Format("Le fichier ayant pour {0} {1} n'existe pas dans la base de données.", nameof(id), id)); }

                var codePath = fichLieArticle.NomFichier;
                var filePath = FileManager.Instance.GetFullPath(codePath);
                return FileManager.Instance.DownLoad(filePath);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// The disk file is removed first, using the record's NomFichier, and the linked-file row
        /// is deleted only afterwards. A failure in DeleteFichierLieArticle therefore leaves the
        /// row with no file behind it.
        /// </summary>
        public bool DeleteArticleFichier(int id)
        {
            try
            {
                if (id == 0)
                {
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(id));
                }

                var uow = ManagerHelper.Instance.SageManager;
                var article = uow.Gecomaes.FichierLieManager.GetFichierLieArticleById(id);

                var fileName = article.NomFichier;
                var filePath = FileManager.Instance.GetFullPath(fileName);

                FileManager.Instance.Delete(filePath);

                uow.Gecomaes.FichierLieManager.DeleteFichierLieArticle(id);

                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Works like GetArticleFichier but for files linked to documents. A missing record raises
        /// a plain Exception rather than an ArgumentException, and both go through the fault
        /// helper.
        /// </summary>
        public Stream GetDocumentFichier(int id)
        {
            try
            {
                if (id == 0)
                {
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(id));
                }
                var fichLieDocument = ManagerHelper.Instance.SageManager.Gecomaes.FichierLieManager.GetFichierLieDocumentById(id);
                if (fichLieDocument == null)
                {
                    throw new Exception($"Le fichier lié {id} n'existe pas!");
                }

                var codePath = fichLieDocument.NomFichier;
                var filePath = FileManager.Instance.GetFullPath(codePath);
                return FileManager.Instance.DownLoad(filePath);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the same order as DeleteArticleFichier: the file named by the document link is
        /// deleted first, then the link row.
        /// </summary>
        public bool DeleteDocumentFichier(int id)
        {
            try
            {
                if (id == 0)
                {
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(id));
                }

                var uow = ManagerHelper.Instance.SageManager;
                var fichLieDoc = uow.Gecomaes.FichierLieManager.GetFichierLieDocumentById(id);

                var fileName = fichLieDoc.NomFichier;
                var filePath = FileManager.Instance.GetFullPath(fileName);

                FileManager.Instance.Delete(filePath);

                uow.Gecomaes.FichierLieManager.DeleteFichierLieDocument(id);

                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// The manager's result is materialised with ToList before FichierLieArticleMapper turns it
        /// into data contracts.
        /// </summary>
        public List<WebServices100.Model.DataContract.FichierLieArticle> GetFichiersLiesArticle(string refArticle)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(refArticle))
                {
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(refArticle));
                }

                var uow = ManagerHelper.Instance.SageManager;

                return FichierLieArticleMapper.Instance.Map(uow.Gecomaes.FichierLieManager.GetFichiersLiesArticle(refArticle).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Nothing is validated here. The orders list is converted with CommonMapper and passed on
        /// together with the page number and rows per page exactly as received, including the
        /// default values null, 0 and 0.
        /// </summary>
        public List<WebServices100.Model.DataContract.FichierLieArticle> GetAllFichiersLiesArticle(List<WebServices100.Model.DataContract.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var uow = ManagerHelper.Instance.SageManager;
                return FichierLieArticleMapper.Instance.Map(uow.Gecomaes.FichierLieManager.GetFichiersLiesArticle(CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Zero is rejected. Otherwise the record fetched by id goes straight to the mapper, so
        /// whatever the manager returns for an unknown id is what gets mapped.
        /// </summary>
        public WebServices100.Model.DataContract.FichierLieArticle GetFichierLieArticleById(int id)
        {
            try
            {
                if (id == 0)
                {
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(id));
                }
                var uow = ManagerHelper.Instance.SageManager;
                return FichierLieArticleMapper.Instance.Map(uow.Gecomaes.FichierLieManager.GetFichierLieArticleById(id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Mirrors GetFichierLieArticleById, but for document links and FichierLieDocumentMapper.
        /// </summary>
        public WebServices100.Model.DataContract.FichierLieDocument GetFichierLieDocumentById(int id)
        {
            try
            {
                if (id == 0)
                {
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(id));
                }
                var uow = ManagerHelper.Instance.SageManager;
                return FichierLieDocumentMapper.Instance.Map(uow.Gecomaes.FichierLieManager.GetFichierLieDocumentById(id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Accepts the document type as text. The standard Enum.TryParse overload used here matches
        /// member names case-sensitively and also accepts numeric strings.
        /// </summary>
        public List<WebServices100.Model.DataContract.FichierLieDocument> FichiersLiesDocument(string typeDocument, string numeroDocument)
        {
            try
            {
                WebServices100.Model.DataContract.TypeDocument typeDoc;
                if (!Enum.TryParse(typeDocument, out typeDoc))
                {
                    // All three Add methods and this parse check report failures through
                    // ThrowInvalidArgumentException, which takes a list of parameter names; here
                    // the list holds only typeDocument.
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { nameof(typeDocument) });
                }

                // GetFichiersLiesDocument has its own try/catch. An error raised inside it comes
                // back here already processed by the fault helper and is caught and processed a
                // second time.
                return GetFichiersLiesDocument(typeDoc, numeroDocument);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Only numeroDocument is checked for blankness. Records are fetched by type and number,
        /// listed with ToList and mapped.
        /// </summary>
        public List<WebServices100.Model.DataContract.FichierLieDocument> GetFichiersLiesDocument(WebServices100.Model.DataContract.TypeDocument typeDocument, string numeroDocument)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(numeroDocument))
                {
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(numeroDocument));
                }

                var uow = ManagerHelper.Instance.SageManager;
                return FichierLieDocumentMapper.Instance.Map(uow.Gecomaes.FichierLieManager.GetFichiersLiesDocument(typeDocument, numeroDocument).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #region Articles

        /// <summary>
        /// Unlike the two other Add methods, this one also rejects an empty byte array, so fichier
        /// must have at least one byte.
        /// </summary>
        public bool AddArticleImage(string refArticle, string nomFichier, byte[] fichier)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(refArticle) || string.IsNullOrWhiteSpace(nomFichier) || fichier == null || fichier.Length == 0)
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { nameof(refArticle), nameof(nomFichier), nameof(fichier) });
                }

                // Trim strips double quotes only at the ends of the name, so "\"photo.jpg\""
                // becomes photo.jpg. GetSafeFileName then processes the result with '_' as its
                // replacement character.
                nomFichier = FileManager.GetSafeFileName(nomFichier.Trim('"'), '_');
                // The format check runs on the cleaned name. It runs before the article lookup, so
                // a name that fails the check is rejected without any lookup or disk write.
                if (!FileManager.IsImageFormat(nomFichier))
                {
                    throw new Exception("Le format de l'image n'est pas reconnu!");
                }

                var uow = ManagerHelper.Instance.SageManager;
                var article = uow.Gecomaes.ArticleManager.GetArticle(refArticle);
                if (article == null)
                {
                    throw new Exception("L'article " + refArticle + " n'existe pas.");
                }

                // The name goes through three steps: it is formatted for the database, resolved to
                // a full path, then passed through UniqueFile. The upload writes to whichever path
                // UniqueFile returns.
                var dbFileName = FileManager.Instance.GetDbFormattedFileName(nomFichier);
                var fileFullPath = FileManager.Instance.GetFullPath(dbFileName);
                fileFullPath = FileManager.Instance.UniqueFile(fileFullPath);
                FileManager.Instance.Upload(fichier, fileFullPath);

                article.Photo = string.Empty;
                // The stored name comes from the path that was actually written, not from
                // dbFileName, so any change made by UniqueFile is kept in the record.
                article.Photo = FileManager.Instance.GetDbFormattedFileName(new FileInfo(fileFullPath).Name);

                // The upload has already happened at this point, so if Update throws, the new file
                // stays on disk while Photo keeps its previous value in storage.
                uow.Gecomaes.ArticleManager.Update(article);

                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        /// <summary>
        /// Only null is rejected for fichier, so a zero-length array is written as an empty file.
        /// The commentaire and guidCreateur arguments go unchanged into the new record and the
        /// insert call.
        /// </summary>
        public bool AddArticleFichier(string refArticle, string nomFichier, byte[] fichier, string commentaire = "", Guid? guidCreateur = null)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(refArticle) || string.IsNullOrWhiteSpace(nomFichier) || fichier == null)
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { nameof(refArticle), nameof(nomFichier), nameof(fichier) });
                }

                nomFichier = FileManager.GetSafeFileName(nomFichier.Trim('"'), '_');

                var uow = ManagerHelper.Instance.SageManager;

                // The record is created before the upload, but NomFichier is filled in only once
                // the final path is known.
                var fichierLie = new Veldevo.SageFramework.DataModel.FichierLieArticle { Reference = refArticle, Commentaire = commentaire };


                var dbFileName = FileManager.Instance.GetDbFormattedFileName(nomFichier);
                var fileFullPath = FileManager.Instance.GetFullPath(dbFileName);
                fileFullPath = FileManager.Instance.UniqueFile(fileFullPath);
                FileManager.Instance.Upload(fichier, fileFullPath);

                fichierLie.NomFichier = FileManager.Instance.GetDbFormattedFileName(new FileInfo(fileFullPath).Name);

                // If the insert fails, the uploaded file remains on disk with no record that
                // refers to it.
                uow.Gecomaes.FichierLieManager.InsertFichierLieArticle(fichierLie, guidCreateur);

                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Follows the same steps as AddArticleFichier, but the new record carries the document
        /// type, number and intitule instead of an article reference.
        /// </summary>
        public bool AddDocumentFichier(WebServices100.Model.DataContract.TypeDocument typeDocument, string numDocument, string nomFichier, byte[] fichier, string intitule = "", Guid? guidCreateur = null)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(numDocument) || string.IsNullOrWhiteSpace(nomFichier) || fichier == null)
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { nameof(numDocument), nameof(nomFichier), nameof(fichier) });
                }

                nomFichier = FileManager.GetSafeFileName(nomFichier.Trim('"'), '_');

                var uow = ManagerHelper.Instance.SageManager;

                var fichierLie = new Veldevo.SageFramework.DataModel.FichierLieDocument { NumeroDocument = numDocument, Intitule = intitule, TypeDocument = typeDocument };

                var dbFileName = FileManager.Instance.GetDbFormattedFileName(nomFichier);
                var fileFullPath = FileManager.Instance.GetFullPath(dbFileName);
                fileFullPath = FileManager.Instance.UniqueFile(fileFullPath);
                FileManager.Instance.Upload(fichier, fileFullPath);

                // NomFichier is built from the written file's name, as in the other Add methods,
                // so it follows any renaming done by UniqueFile.
                fichierLie.NomFichier = FileManager.Instance.GetDbFormattedFileName(new FileInfo(fileFullPath).Name);

                // Inserting the row is the last step, so true is returned only once both the
                // upload and the insert have completed.
                uow.Gecomaes.FichierLieManager.InsertFichierLiesDocument(fichierLie, guidCreateur);

                return true;

            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
    }
}
