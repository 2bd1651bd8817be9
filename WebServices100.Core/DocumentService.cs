/*
 * Exposes document, line, payment and document-type operations by routing each call to the
 * document and payment managers reached through ManagerHelper.Instance.SageManager. Most
 * operations follow the same path: check arguments, map service data contracts into the
 * SageFramework data model, call the manager, then map the result back into contracts. Operations
 * that take plain strings (type names, domains, ids) parse them first and then delegate to the
 * matching typed operation, which does its own checks and mapping. Insert and replace operations
 * write first and then read each created line or payment back by its Id, so callers get the stored
 * state. Exceptions caught in any operation are handed to
 * ExceptionHelper.Instance.ThrowFaultException, so a failure in a delegated call passes through
 * that helper once in each method it crosses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    /// <summary>
    /// Declares no fields, so nothing carries over between calls on an instance; each method
    /// fetches the manager and the singleton mappers afresh, and any sharing or locking rules
    /// belong to those singletons.
    /// </summary>
    public class DocumentService : IDocumentService
    {
        #region des fonctions interne 
        /// <summary>
        /// Returns one mapped document for a typed key. Only numeroDocument is checked here; the
        /// TypeDocument value is forwarded as given, including a value that matches no member.
        /// </summary>
        public Document GetDocument(TypeDocument typeDocument, string numeroDocument)
        {
            try
            {
                // IsNullOrWhiteSpace treats null, "" and spaces-only text alike, so "   " is
                // refused the same way as a missing number.
                if (String.IsNullOrWhiteSpace(numeroDocument))
                    ExceptionHelper.Instance.ThrowArgumentException("numeroDocument");

                // The manager is read on every call, so this method always uses whatever instance
                // ManagerHelper exposes at that moment.
                var SageManager = ManagerHelper.Instance.SageManager;
                var oDocument = SageManager.Gecomaes.DocumentManager.GetDocument(typeDocument, numeroDocument);
                // The manager's result goes straight to the mapper with no null test here, so what
                // a lookup for an unknown number returns is decided by the manager's GetDocument
                // and by DocumentMapper.
                return DocumentMapper.Instance.Map(oDocument);
            }
            catch (Exception ex)
            {
                // Validation, lookup and mapping failures all land here. The compiler cannot see
                // that the helper throws, so the throw; below is needed for the method to compile;
                // should the helper return, the original exception is rethrown with its stack
                // trace intact.
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// String-keyed entry point: parses the type name, then delegates to GetDocument, which
        /// does the numeroDocument check, the lookup and the mapping.
        /// </summary>
        public Document Documents(string typeDocument, string numeroDocument)
        {
            try
            {
                //Récupération type d'enum par son intitulé
                WebServices100.Model.DataContract.TypeDocument enumTypeDocument;
                // Enum.TryParse without the ignoreCase flag is case-sensitive on member names,
                // accepts numeric text (for example "3" gives the value 3 even when no member has
                // it) and combines comma-separated names; null or empty text fails.
                if (!Enum.TryParse(typeDocument, out enumTypeDocument))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "typeDocument" });

                return GetDocument(enumTypeDocument, numeroDocument);
            }
            catch (Exception ex)
            {
                // GetDocument has already sent its own exceptions through ThrowFaultException, so
                // a failure there reaches the helper a second time here, now as whatever the
                // helper threw the first time.
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Shared paged query. Criteria and orders are converted by CommonMapper into the
        /// framework's form; pageNumber and rowsPerPage are forwarded untouched. With the defaults,
        /// a null criteria, null orders and two zeros reach the manager, which decides what they
        /// mean.
        /// </summary>
        public List<Document> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                var maDocumentList = SageManager.Gecomaes.DocumentManager.GetList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage);
                // The explicit type argument makes the manager's sequence a List of the framework
                // Document type, materialised here before DocumentMapper turns it into contracts.
                return DocumentMapper.Instance.Map(maDocumentList.ToList<Veldevo.SageFramework.DataModel.Document>());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }



        /// <summary>
        /// Counts with the same CommonMapper conversion as GetList, so one Criteria gives both a
        /// page and its total; a caller seeing 45 matches at 20 rows per page would need three
        /// pages.
        /// </summary>
        public int GetCountDocument(Criteria criteria = null)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                return SageManager.Gecomaes.DocumentManager.GetCountDocument(CommonMapper.Instance.Map(criteria));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        /// <summary>
        /// Lists documents of one type: parses the name, builds an equality criterion on it and
        /// reuses GetList, so paging and mapping behave exactly as there.
        /// </summary>
        public List<Document> DocumentsType(string typeDocument, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                //Récupération type d'enum par son intitulé
                WebServices100.Model.DataContract.TypeDocument enumTypeDocument;
                if (!Enum.TryParse(typeDocument, out enumTypeDocument))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "typeDocument" });

                // The compared field is named by the string "TypeDocument" and matched with Equal
                // against the parsed value; CommonMapper converts this criterion before the
                // manager sees it, so the name has to be one that the mapping and the manager
                // recognise.
                Criteria criteria = new CriteriaComparison("TypeDocument", ComparisonOperator.Equal, enumTypeDocument);
                // Named arguments skip the orders parameter, which stays null, so no ordering is
                // requested; paging values pass through as received.
                return GetList(criteria, pageNumber: pageNumber, rowsPerPage: rowsPerPage);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        /// <summary>
        /// Same shape as DocumentsType, but the text is parsed as a DomaineDocument and the
        /// criterion targets the "Domaine" field.
        /// </summary>
        public List<Document> DocumentsDomaine(string domaine, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                //Récupération type d'enum par son intitulé
                DomaineDocument enumDomaine = 0;
                // The 0 set above never survives: an out argument is always assigned, and TryParse
                // writes the enum's default, 0, when parsing fails.
                if (!Enum.TryParse(domaine, out enumDomaine))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "domaine" });

                Criteria criteria = new CriteriaComparison("Domaine", ComparisonOperator.Equal, enumDomaine);
                // Ordering is left null here as in DocumentsType, so the manager's own default
                // order applies to the domain list.
                return GetList(criteria, pageNumber: pageNumber, rowsPerPage: rowsPerPage);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }




        /// <summary>
        /// Purchase-document variant of GetList with the same mapping and paging, calling the
        /// manager's GetListDocumentAchat and producing DocumentAchat contracts; the criteria is
        /// applied as given, with no extra filter added here.
        /// </summary>
        public List<DocumentAchat> GetListDocumentAchat(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                var maDocumentAchatList = SageManager.Gecomaes.DocumentManager.GetListDocumentAchat(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage);
                // The explicit DocumentAchat type argument hands DocumentMapper a list of
                // framework purchase documents.
                return DocumentMapper.Instance.Map(maDocumentAchatList.ToList<Veldevo.SageFramework.DataModel.DocumentAchat>());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Count companion of GetListDocumentAchat; it takes only the criteria, so paging plays no
        /// part in the total.
        /// </summary>
        public int GetCountDocumentAchat(Criteria criteria = null)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                return SageManager.Gecomaes.DocumentManager.GetCountDocumentAchat(CommonMapper.Instance.Map(criteria));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Takes the domain as a typed value instead of a Criteria: it goes directly to the
        /// manager's GetListDocumentEnCoursByDomaine, which does the filtering, and only the orders
        /// pass through CommonMapper.
        /// </summary>
        public List<Document> GetListDocumentEnCoursByDomaine(DomaineDocument domaine, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                var maDocumentList = SageManager.Gecomaes.DocumentManager.GetListDocumentEnCoursByDomaine(domaine, CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage);
                // ToList without a type argument takes its element type from the manager's result.
                return DocumentMapper.Instance.Map(maDocumentList.ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        /// <summary>
        /// String wrapper over GetListDocumentEnCoursByDomaine; the parsed domain is passed on with
        /// orders left null and paging unchanged.
        /// </summary>
        public List<Document> DocumentsEnCoursDomaine(string domaine, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                //Récupération type d'enum par son intitulé
                DomaineDocument enumDomaine = 0;
                // A failed parse goes to ThrowInvalidArgumentException under the name "domaine",
                // matching this method's parameter name.
                if (!Enum.TryParse(domaine, out enumDomaine))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "domaine" });

                return GetListDocumentEnCoursByDomaine(enumDomaine, pageNumber: pageNumber, rowsPerPage: rowsPerPage);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }



        /// <summary>
        /// Internal-document variant of GetList: same CommonMapper conversion of criteria and
        /// orders, same forwarding of paging values, producing DocumentInterne contracts.
        /// </summary>
        public List<DocumentInterne> GetListDocumentInterne(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                var maDocumentInterneList = SageManager.Gecomaes.DocumentManager.GetListDocumentInterne(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage);
                return DocumentMapper.Instance.Map(maDocumentInterneList.ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }



        /// <summary>
        /// Total for the internal-document query; pass it the criteria given to
        /// GetListDocumentInterne so the count and the pages agree.
        /// </summary>
        public int GetCountDocumentInterne(Criteria criteria = null)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                return SageManager.Gecomaes.DocumentManager.GetCountDocumentInterne(CommonMapper.Instance.Map(criteria));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #region IDocumentService Members


        /// <summary>
        /// Stock-document variant of GetList, built the same way: criteria and orders are mapped,
        /// paging is forwarded, and the result is materialised before mapping.
        /// </summary>
        public List<DocumentStock> GetListDocumentStock(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                var maDocumentStockList = SageManager.Gecomaes.DocumentManager.GetListDocumentStock(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage);
                return DocumentMapper.Instance.Map(maDocumentStockList.ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }



        /// <summary>
        /// Total for GetListDocumentStock under the same criteria.
        /// </summary>
        public int GetCountDocumentStock(Criteria criteria = null)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                return SageManager.Gecomaes.DocumentManager.GetCountDocumentStock(CommonMapper.Instance.Map(criteria));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }



        /// <summary>
        /// Sales-document variant of GetList, producing DocumentVente contracts through the same
        /// mapping steps.
        /// </summary>
        public List<DocumentVente> GetListDocumentVente(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                var maDocumentVenteList = SageManager.Gecomaes.DocumentManager.GetListDocumentVente(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage);
                return DocumentMapper.Instance.Map(maDocumentVenteList.ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }



        /// <summary>
        /// Total for GetListDocumentVente under the same criteria; as with the other counts, paging
        /// has no effect on it.
        /// </summary>
        public int GetCountDocumentVente(Criteria criteria = null)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                return SageManager.Gecomaes.DocumentManager.GetCountDocumentVente(CommonMapper.Instance.Map(criteria));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        #endregion

        #endregion des fonctions interne

        #region IDocumentService Members
        // C1-34798-001 - DEBUT - Fonction utilisée par la BO CialForm surtout pour documents clients


        public bool DeleteDocument(TypeDocument typeDocument, string numeroDocument)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        // C1-34798-001 - FIN - Fonction utilisée par la BO CialForm surtout pour documents clients



        // C1-30532-003 - DEBUT - Ajout Tracabilité
        // Paramêtres Ajoutés pour Traçabilité : guidCreateur : Guid null
        #region GESTION EXECUTION PROCESS
        // le paramètre "useSageProcess" à False désactive l'exécution des processes génériques 
        // true doit toujours étant passé lorsque l'insertion est réalisé depuis la BO.
        // suite demande client C0-21433-010

        public string InsertDocument(Document document, bool useSageProcess = true, Guid? guidCreateur = null)
        {
            try
            {
                // Only a null document is refused; its field values are left to DocumentMapper and
                // the manager.
                if (document == null)
                    ExceptionHelper.Instance.ThrowArgumentException("document");

                var SageManager = ManagerHelper.Instance.SageManager;
                // The whole contract is converted to a framework document before anything is
                // written, so a mapping error stops the call before the manager is reached.
                var oDocument = DocumentMapper.Instance.Map(document);
                // Only the header goes through this InsertEntete overload; no lines are written,
                // unlike InsertDocumentEtLignes, which uses the overload that also takes a line
                // list. The returned string comes back from the manager unchanged.
                return SageManager.Gecomaes.DocumentManager.InsertEntete(oDocument, guidCreateur, useSageProcess);
            }
            catch (Exception ex) // exception classique
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public string InsertEntete(TypeDocument typeDocument, DateTime date, string numeroDocument, string numeroTiers, Guid? guidCreateur = null)
        {
            try
            {
                // Both keys are checked together, so the helper gets both names even when only one
                // is blank: numeroTiers = "" with a valid numeroDocument still reports
                // "numeroDocument" and "numeroTiers".
                if (String.IsNullOrWhiteSpace(numeroDocument) || String.IsNullOrWhiteSpace(numeroTiers))
                    ExceptionHelper.Instance.ThrowArgumentException("numeroDocument", "numeroTiers");


                var SageManager = ManagerHelper.Instance.SageManager;
                // This overload builds the header from separate values instead of a mapped
                // Document, and no useSageProcess flag is passed on this path.
                return SageManager.Gecomaes.DocumentManager.InsertEntete(typeDocument,
                                                                                date,
                                                                                numeroDocument,
                                                                                numeroTiers,
                                                                                guidCreateur);
            }
            catch (Exception ex) // exception classique
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }



        // le paramètre "useSageProcess" à False désactive l'exécution des processes génériques 
        // true doit toujours étant passé lorsque l'insertion est réalisé depuis la BO.
        // suite demande client C0-21433-010
        public string InsertDocumentEtLignes(Document document, List<LigneDocument> ligneList, bool useSageProcess = true,
                                                    Guid? guidCreateur = null, List<ParametreNomenclature> parametreNomenclatureList = null)
        {
            try
            {
                // The check is joint and tests only for null: an empty ligneList passes, and a
                // null in either argument reports both names.
                if (document == null || ligneList == null)
                    ExceptionHelper.Instance.ThrowArgumentException("document", "ligneList");

                var SageManager = ManagerHelper.Instance.SageManager;
                var oDocument = DocumentMapper.Instance.Map(document);
                // Header, lines and nomenclature parameters are all mapped before the single
                // InsertEntete call, so a mapping failure on any line stops the operation before
                // anything is written.
                var oLigneList = LigneDocumentMapper.Instance.Map(ligneList);
                // parametreNomenclatureList defaults to null and goes to the mapper as it is;
                // whatever Map returns for null is what the manager receives.
                var oParametreNomenclatureList = ParametreNomenclatureMapper.Instance.Map(parametreNomenclatureList);
                // Header and lines go to the manager in one call, with guidCreateur and
                // useSageProcess forwarded in the order that overload takes them.
                return SageManager.Gecomaes.DocumentManager.InsertEntete(oDocument, oLigneList, guidCreateur, useSageProcess, oParametreNomenclatureList);
            }
            catch (Exception ex) // exception classique
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion
        // C1-30532-003 - FIN - Ajout Tracabilité



        #region IDocumentService Members

        /// <summary>
        /// Permet d'avoir une ligne de document en fonction de son id : 1750
        /// </summary>
        /// <param name="idLigne">ID de la ligne</param>
        /// <returns>Ligne du document</returns>
        public LigneDocument GetLigneDocument(int idLigne)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                // The id is used as given; 0 or a negative id is not checked here and goes
                // straight to the manager.
                var maLigneDocument = SageManager.Gecomaes.DocumentManager.GetLigneDocument(idLigne);
                return LigneDocumentMapper.Instance.Map(maLigneDocument);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Avoir une ligne de document en fonction de son id : 1750
        /// </summary>
        /// <param name="id">Id de la ligne</param>
        /// <returns>Ligne de document</returns>
        public LigneDocument LignesDocumentById(string id)
        {
            try
            {
                int idLigne = 0;
                // int.TryParse accepts surrounding whitespace and a leading sign but no decimal
                // point, and fails above Int32.MaxValue: " 42 " gives 42, while "4.2" and
                // "3000000000" fail.
                if (!int.TryParse(id, out idLigne))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "id" });

                // The parsed id goes to GetLigneDocument, so lookup, mapping and fault handling
                // are shared with the typed entry point.
                return GetLigneDocument(idLigne);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        // Paramêtres Ajoutés pour Traçabilité : guidUtilisateur : Guid null
        public bool DeleteDocument(TypeDocument typeDocument, string numeroDocument, Guid? guidUtilisateur)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                // numeroDocument goes to the manager without a blank check in this overload;
                // guidUtilisateur is forwarded as given, null included.
                SageManager.Gecomaes.DocumentManager.DeleteDocument(typeDocument, numeroDocument, guidUtilisateur);
                // true is returned only once the manager call completes; failures surface as
                // exceptions, so this bool never carries false.
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #region LIGNE DOCUMENT
        //C1-30532-003 - DEBUT - Ajout Tracabilité
        #region GESTION EXECUTION PROCESS
        public List<LigneDocument> GetListLigneDocument(TypeDocument typeDocument, string numeroDocument)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(numeroDocument))
                    ExceptionHelper.Instance.ThrowArgumentException("numeroDocument");

                var SageManager = ManagerHelper.Instance.SageManager;
                // The explicit element type materialises the manager's line sequence as framework
                // LigneDocument objects before mapping.
                var maLigneDocumentList = SageManager.Gecomaes.DocumentManager.GetListLigneDocument(typeDocument, numeroDocument).ToList<Veldevo.SageFramework.DataModel.LigneDocument>();
                return LigneDocumentMapper.Instance.Map(maLigneDocumentList);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }



        public int GetCountLigneDocument(TypeDocument typeDocument, string numeroDocument)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(numeroDocument))
                    ExceptionHelper.Instance.ThrowArgumentException("numeroDocument");
                var SageManager = ManagerHelper.Instance.SageManager;
                // Counts the lines of one document under the same blank-number check as
                // GetListLigneDocument, so the two agree on which inputs they refuse.
                return SageManager.Gecomaes.DocumentManager.GetCountLigneDocument(typeDocument, numeroDocument);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        // C0-24425-001
        /// <summary>
        /// Obtenir la liste des ligne de documents à partir du type et du numéro
        /// </summary>
        /// <param name="typeDocument"></param>
        /// <param name="numeroDocument"></param>
        /// <returns></returns>
        public List<LigneDocument> LignesDocument(string typeDocument, string numeroDocument)
        {
            try
            {
                //Récupération type d'enum par son intitulé
                WebServices100.Model.DataContract.TypeDocument enumTypeDocument;
                // A failed parse is reported under "typeDocument"; on success GetListLigneDocument
                // then checks numeroDocument.
                if (!Enum.TryParse(typeDocument, out enumTypeDocument))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "typeDocument" });

                return GetListLigneDocument(enumTypeDocument, numeroDocument);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        // C0-24425-001
        /// <summary>
        /// Obtenir le nombre de la ligne de documents à partir du type et du numéro
        /// </summary>
        /// <param name="typeDocument"></param>
        /// <param name="numeroDocument"></param>
        /// <returns></returns>
        public int CountLignesDocument(string typeDocument, string numeroDocument)
        {
            try
            {
                //Récupération type d'enum par son intitulé
                WebServices100.Model.DataContract.TypeDocument enumTypeDocument;
                if (!Enum.TryParse(typeDocument, out enumTypeDocument))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "typeDocument" });

                // Delegates to the typed count, so a blank numeroDocument is refused there, after
                // the type name has already parsed.
                return GetCountLigneDocument(enumTypeDocument, numeroDocument);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }





        // Paramêtres Ajoutés pour Traçabilité : guidCreateur : Guid null

        // C1-34060-001 : Ajout parametre useSageProcess
        // exe les processes génériques lorsque true
        // true par default ainsi aucune modification de bo en cours
        // suite demande client C0-21433-010
        public LigneDocument InsertLigne(
                    LigneDocument ligneDocument,
                    bool useSageProcess = true,
                    Guid? guidCreateur = null,
                    List<DetailParametreNomenclature> detailParametreNomenclatureList = null)
        {
            try
            {
                // Only null is refused; the line's contents are left to the mapper and the
                // manager.
                if (ligneDocument == null)
                    ExceptionHelper.Instance.ThrowArgumentException("ligneDocument");

                var SageManager = ManagerHelper.Instance.SageManager;
                var maLigneDocument = LigneDocumentMapper.Instance.Map(ligneDocument);
                // Detail nomenclature parameters are converted by ParametreNomenclatureMapper, the
                // same mapper used for the ParametreNomenclature lists elsewhere; a null list is
                // passed to it as is.
                var oDetailParametreNomenclatureList = ParametreNomenclatureMapper.Instance.Map(detailParametreNomenclatureList);

                // The insert's own result is not used; the method relies on reading the line back
                // below.
                SageManager.Gecomaes.DocumentManager.InsertLigne(maLigneDocument,
                                                                    guidCreateur,
                                                                    useSageProcess,
                                                                    oDetailParametreNomenclatureList);

                // The read uses maLigneDocument.Id as it stands after the insert, so the returned
                // line depends on that object carrying the stored line's id, and it reflects any
                // values set while storing.
                maLigneDocument = SageManager.Gecomaes.DocumentManager.GetLigneDocument(maLigneDocument.Id);

                return LigneDocumentMapper.Instance.Map(maLigneDocument);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        // C1-30532-003 - DEBUT - Ajout Tracabilité


        // exe les processes génériques lorsque true
        // true par default ainsi aucune modification de bo en cours
        // suite demande client C0-21433-010
        public List<LigneDocument> InsertLigneDocumentList(
            List<LigneDocument> ligneList,
            bool useSageProcess = true,
            Guid? guidCreateur = null,
            List<ParametreNomenclature> parametreNomenclatureList = null)
        {
            try
            {
                if (ligneList == null)
                    ExceptionHelper.Instance.ThrowArgumentException("ligneList");

                var SageManager = ManagerHelper.Instance.SageManager;
                var maLigneDocumentList = LigneDocumentMapper.Instance.Map(ligneList);
                var oParametreNomenclatureList = ParametreNomenclatureMapper.Instance.Map(parametreNomenclatureList);

                // All lines are written in one InsertLignes call, after every line and the
                // nomenclature parameters have been mapped.
                SageManager.Gecomaes.DocumentManager.InsertLignes(maLigneDocumentList,
                                                                    guidCreateur,
                                                                    useSageProcess,
                                                                    oParametreNomenclatureList);

                // One GetLigneDocument call per mapped line, in input order: three lines cost one
                // insert and three reads, and the result keeps the order of ligneList.
                List<Veldevo.SageFramework.DataModel.LigneDocument> ligneDocumentListReturn = new List<Veldevo.SageFramework.DataModel.LigneDocument>();
                foreach (var ligneDocument in maLigneDocumentList)
                {
                    // Each read uses the Id held by the mapped object after InsertLignes, in the
                    // same way InsertLigne reads back its single line.
                    ligneDocumentListReturn.Add(SageManager.Gecomaes.DocumentManager.GetLigneDocument(ligneDocument.Id));
                }

                return LigneDocumentMapper.Instance.Map(ligneDocumentListReturn);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }




        // Paramêtres Ajoutés pour Traçabilité : guidUtilisateur : Guid null
        public bool DeleteLigneDocument(int idLigne, Guid? guidUtilisateur = null)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                // idLigne is not range-checked here; any value, including 0, reaches DeleteLigne
                // together with the optional user guid.
                SageManager.Gecomaes.DocumentManager.DeleteLigne(idLigne, guidUtilisateur);
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        // Paramêtres Ajoutés pour Traçabilité : guidUtilisateur : Guid null
        public bool DeleteLigneDocumentList(List<int> idLigneList, Guid? guidUtilisateur = null)
        {
            try
            {
                // Only null is refused; an empty list reaches the manager, which decides what
                // deleting no lines means.
                if (idLigneList == null)
                    ExceptionHelper.Instance.ThrowArgumentException("idLigneList");

                var SageManager = ManagerHelper.Instance.SageManager;
                // All ids go to the manager in one call instead of a DeleteLigne per id.
                SageManager.Gecomaes.DocumentManager.DeleteLigneDocumentList(idLigneList, guidUtilisateur);
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }



        // C0-27624-005
        /// <summary>
        /// Suppression de toute les ligne d'un document
        /// </summary>
        /// <param name="typeDocument"></param>
        /// <param name="numeroDocument"></param>
        /// <param name="guidUtilisateur"></param>
        /// <returns></returns>
        public bool DeleteAllLignesDocument(string typeDocument, string numeroDocument, string guidUtilisateur)
        {
            try
            {
                // numeroDocument is checked before typeDocument, so when both are blank the first
                // one reported is numeroDocument.
                if (String.IsNullOrWhiteSpace(numeroDocument))
                    ExceptionHelper.Instance.ThrowArgumentException("numeroDocument");

                if (String.IsNullOrWhiteSpace(typeDocument))
                    ExceptionHelper.Instance.ThrowArgumentException("typeDocument");

                // The type text is converted by EnumHelper.TryConvert instead of Enum.TryParse,
                // and this method has no separate failure branch for it.
                WebServices100.Model.DataContract.TypeDocument enumTypeDocument = EnumHelper.TryConvert<WebServices100.Model.DataContract.TypeDocument>(typeDocument);

                Guid? guidUser = null;
                // Blank text leaves guidUser null; otherwise the Guid constructor parses it and
                // throws FormatException on a malformed value, which the catch below passes to
                // ThrowFaultException.
                if (!String.IsNullOrWhiteSpace(guidUtilisateur))
                    guidUser = new Guid(guidUtilisateur);


                var SageManager = ManagerHelper.Instance.SageManager;
                // Ends in the same DeleteLignesOfDocument call as DeleteLignesDocument, only with
                // a converted type and guid.
                SageManager.Gecomaes.DocumentManager.DeleteLignesOfDocument(enumTypeDocument, numeroDocument, guidUser);
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }



        #region REMPLACEMENT DES LIGNES D'UN DOCUMENT

        /// <summary>
        /// Suppression des lignes d'un document
        /// </summary>
        /// <param name="typeDocument"></param>
        /// <param name="numeroDocument"></param>
        /// <param name="guidUtilisateur"></param>
        /// <returns></returns>
        public bool DeleteLignesDocument(TypeDocument typeDocument, string numeroDocument, Guid? guidUtilisateur = null)
        {
            try
            {
                // Typed counterpart of DeleteAllLignesDocument: the type and guid arrive already
                // typed, so only numeroDocument needs checking.
                if (String.IsNullOrWhiteSpace(numeroDocument))
                    ExceptionHelper.Instance.ThrowArgumentException("numeroDocument");

                var SageManager = ManagerHelper.Instance.SageManager;
                SageManager.Gecomaes.DocumentManager.DeleteLignesOfDocument(typeDocument, numeroDocument, guidUtilisateur);
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        // If ajouté - C0-28168-001 - "useSageProcess" à False désactive l'exécution des processes génériques 
        // true doit toujours étant passé lorsque l'insertion est réalisé depuis la BO.
        // suite demande client C0-21433-010
        /// <summary>
        /// Remplacement des lignes d'un document
        /// </summary>
        /// <param name="typeDocument"></param>
        /// <param name="numeroDocument"></param>
        /// <param name="ligneDocumentList"></param>
        /// <param name="guidCreateur"></param>
        /// <returns></returns>
        public List<LigneDocument> ReplaceDocumentLines(TypeDocument typeDocument,
                                                                string numeroDocument,
                                                                List<LigneDocument> ligneDocumentList,
                                                                bool useSageProcess = true,
                                                                Guid? guidCreateur = null,
                                                                List<ParametreNomenclature> parametreNomenclatureList = null)
        {
            try
            {
                // A null list or a blank number refuses the call and reports both names; an empty
                // list passes.
                if ((ligneDocumentList == null) || String.IsNullOrWhiteSpace(numeroDocument))
                    ExceptionHelper.Instance.ThrowArgumentException("ligneDocumentList", "numeroDocument");

                var SageManager = ManagerHelper.Instance.SageManager;

                // Lines and nomenclature parameters are mapped before the manager is called, so a
                // mapping failure leaves the document's existing lines untouched.
                var oLigneList = LigneDocumentMapper.Instance.Map(ligneDocumentList);
                var oParametreNomenclatureList = ParametreNomenclatureMapper.Instance.Map(parametreNomenclatureList);

                // Type and number select the document; its lines are replaced through this single
                // manager call, with the creator guid and process flag forwarded.
                SageManager.Gecomaes.DocumentManager.ReplaceDocumentLines(typeDocument,
                                                                                numeroDocument,
                                                                                oLigneList,
                                                                                guidCreateur,
                                                                                useSageProcess,
                                                                                oParametreNomenclatureList);

                // Each replacement line is read back by the Id its mapped object holds after the
                // call, in input order, the same read-back used by InsertLigneDocumentList.
                List<Veldevo.SageFramework.DataModel.LigneDocument> oLigneDocumentList = new List<Veldevo.SageFramework.DataModel.LigneDocument>();
                foreach (var ligneDocument in oLigneList)
                {
                    oLigneDocumentList.Add(SageManager.Gecomaes.DocumentManager.GetLigneDocument(ligneDocument.Id));
                }
                return LigneDocumentMapper.Instance.Map(oLigneDocumentList);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Changes one field, chosen by the ChampsDocumentUpdate value, on the document found by
        /// type and number; the new value is untyped and converted before use.
        /// </summary>
        public bool UpdateChampsDocument(TypeDocument typeDocument,
                                                string numeroDocument,
                                                ChampsDocumentUpdate champs,
                                                object value,
                                                Guid? guidUtilisateur = null)
        {
            try
            {
                // A null value and a blank number are refused together; any other object, such as
                // 0 or an empty string, is handed on to the mapper.
                if ((value == null) || String.IsNullOrWhiteSpace(numeroDocument))
                    ExceptionHelper.Instance.ThrowArgumentException("value", "numeroDocument");

                var SageManager = ManagerHelper.Instance.SageManager;

                // MapValeurUpdateChampsDocument converts the loose object into what the manager
                // expects; champs itself is forwarded unchanged.
                var oValue = DocumentMapper.Instance.MapValeurUpdateChampsDocument(value);

                SageManager.Gecomaes.DocumentManager.UpdateChampsDocument(typeDocument,
                                                                                    numeroDocument,
                                                                                    champs,
                                                                                    oValue,
                                                                                    guidUtilisateur);

                // As with the delete operations, true means only that the manager call returned;
                // errors come back as exceptions.
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }





        #endregion


        #endregion
        #endregion

        #region DOCUMENT INTERNE

        //C0-16590-006 - DEBUT - Identification initiale des DocumentInterne (Intitule, Commentaire, RtfLigne1)
        /// <summary>
        /// Obtenir une liste de document interne "DocumentInterneTypeLibelle"
        /// </summary>
        /// <returns></returns>
        public List<DocumentTypeLibelle> GetListTypeDocumentLibelle()
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                var maDocumentInterneList = SageManager.Gecomaes.DocumentManager.GetListTypeDocumentLibelle();
                // The manager's type-label list is materialised and mapped to DocumentTypeLibelle
                // contracts; no arguments are taken, so nothing is checked.
                return DocumentMapper.Instance.Map(maDocumentInterneList.ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Obtenir une liste de document interne "DocumentInterneTypeLibelle"
        /// </summary>
        /// <returns></returns>
        public List<DocumentTypeLibelle> TypesDocumentLibelleList()
        {
            // No try block of its own: faults from GetListTypeDocumentLibelle pass through
            // ThrowFaultException only once.
            return GetListTypeDocumentLibelle();
        }

        /// <summary>
        /// Rechercher les informations d'un document interne par son libellé
        /// </summary>
        /// <param name="libelle"></param>
        /// <returns></returns>
        public DocumentTypeLibelle GetTypeDocumentInterneByLibelle(string libelle)
        {
            try
            {
                // A blank libelle is refused; other text goes to the manager as given, so any
                // trimming or case handling is the manager's.
                if (String.IsNullOrWhiteSpace(libelle))
                    ExceptionHelper.Instance.ThrowArgumentException("libelle");

                var SageManager = ManagerHelper.Instance.SageManager;
                var maDocumentInterne = SageManager.Gecomaes.DocumentManager.GetTypeDocumentInterneByLibelle(libelle);
                return DocumentMapper.Instance.Map(maDocumentInterne);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Rechercher les informations d'un document interne par son libellé
        /// </summary>
        /// <param name="libelle"></param>
        /// <returns></returns>
        public DocumentTypeLibelle TypesDocumentLibelle(string libelle)
        {
            // Another pass-through without its own try block; the libelle check and fault handling
            // happen in GetTypeDocumentInterneByLibelle.
            return GetTypeDocumentInterneByLibelle(libelle);
        }

        /// <summary>
        /// Rechercher le libelle d'un document par son enum
        /// </summary>
        /// <param name="typeDocument"></param>
        /// <returns></returns>
        public DocumentTypeLibelle GetTypeDocumentLibelle(TypeDocument typeDocument)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                // Looks up the label of any document type by its enum value; the value is not
                // checked against defined members.
                var maDocumentInterne = SageManager.Gecomaes.DocumentManager.GetTypeDocumentLibelle(typeDocument);
                return DocumentMapper.Instance.Map(maDocumentInterne);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Récupérer les informations d'un type de document par sont intitulé
        /// </summary>
        /// <param name="typeDocument"></param>
        /// <returns></returns>
        public DocumentTypeLibelle TypesDocumentLibelleType(string typeDocument)
        {
            try
            {
                //Récupération type d'enum par son intitulé
                WebServices100.Model.DataContract.TypeDocument enumTypeDocument;
                // Same parsing rules as the other string wrappers: case-sensitive names, numeric
                // text accepted.
                if (!Enum.TryParse(typeDocument, out enumTypeDocument))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "typeDocument" });

                return GetTypeDocumentLibelle(enumTypeDocument);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        //C0-16590-006 - FIN - Identification initiale des DocumentInterne (Intitule, Commentaire, RtfLigne1)

        #endregion DOCUMENT INTERNE

        // Demande de dev du standard : Gestion Des Reglements
        public IList<Reglement> InsertReglements(string numDocument, TypeDocument typeDocument, IList<Reglement> reglementList, Guid? guidCreateur = null)
        {
            try
            {
                // reglementList is checked before numDocument, so when both are wrong the helper
                // is called for reglementList first.
                if (reglementList == null)
                    ExceptionHelper.Instance.ThrowArgumentException("reglementList");

                if (String.IsNullOrWhiteSpace(numDocument))
                    ExceptionHelper.Instance.ThrowArgumentException("numDocument");

                var SageManager = ManagerHelper.Instance.SageManager;
                // ToList copies the IList into a List before mapping, since the mapper is called
                // with a List.
                var oReglementList = DocumentMapper.Instance.Map(reglementList.ToList());


                // Payments go to the payment manager, not the document manager; the document is
                // chosen by number and type, in that parameter order.
                SageManager.Gecomaes.ReglementDocumentManager.InsertReglements(numDocument,
                                                                                        typeDocument,
                                                                                        oReglementList,
                                                                                        guidCreateur);

                #region Retourne les informations de chaque élément crée
                List<Veldevo.SageFramework.DataModel.Reglement> reglements = new List<Veldevo.SageFramework.DataModel.Reglement>();

                // Each payment is read back by the Id its mapped object holds after
                // InsertReglements, one GetReglement per payment, in input order.
                foreach (var oReglement in oReglementList)
                {
                    reglements.Add(SageManager.Gecomaes.ReglementDocumentManager.GetReglement(oReglement.Id));
                }
                #endregion

                // The read-back list is mapped and returned as an IList, matching the type of the
                // input.
                return DocumentMapper.Instance.Map(reglements);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        // C0-24425-001
        /// <summary>
        /// Permet d'obtenir les reglements d'un document
        /// </summary>
        /// <param name="numeroDocument"></param>
        /// <param name="typeDocument"></param>
        /// <returns></returns>
        public List<Reglement> GetReglementsDocument(string numeroDocument, TypeDocument typeDocument)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(numeroDocument))
                    ExceptionHelper.Instance.ThrowArgumentException("numeroDocument");

                var SageManager = ManagerHelper.Instance.SageManager;
                // Reads every payment of the document through the payment manager; the number is
                // checked above, the type is not.
                var maReglementList = SageManager.Gecomaes.ReglementDocumentManager.GetReglementsDocument(numeroDocument, typeDocument);

                return DocumentMapper.Instance.Map(maReglementList.ToList<Veldevo.SageFramework.DataModel.Reglement>());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        // C0-24425-001
        /// <summary>
        /// Permet d'obtenir les reglements d'un document
        /// </summary>
        /// <param name="numdoc"></param>
        /// <param name="typedoc"></param>
        /// <returns></returns>
        public List<Reglement> ReglementsDocument(string numdoc, string typedoc)
        {
            try
            {
                //Récupération type d'enum par son intitulé
                WebServices100.Model.DataContract.TypeDocument enumTypeDocument;
                // The parameter here is named typedoc, so a failure is reported under "typedoc",
                // not "typeDocument".
                if (!Enum.TryParse(typedoc, out enumTypeDocument))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "typedoc" });

                // Note the argument order: number first, then the parsed type, matching
                // GetReglementsDocument and the reverse of most other methods here.
                return GetReglementsDocument(numdoc, enumTypeDocument);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }



        /// <summary>
        /// Permet de mettre à jour les infosLibre d'un document
        /// </summary>
        /// <param name="typeDocument"></param>
        /// <param name="numeroDocument"></param>
        /// <param name="infosLibresList"></param>
        /// <returns></returns>
        public bool UpdateInfosLibres(TypeDocument typeDocument, string numeroDocument, List<InfoLibre> infosLibresList)
            //C1-14229-003 - mise à jour des infos libres d'un document
        {
            try
            {

                // Both inputs are refused together through ThrowInvalidArgumentException with both
                // names; an empty list passes the null test.
                if (String.IsNullOrWhiteSpace(numeroDocument) || infosLibresList == null)
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "numeroDocument", "infosLibresList" });

                var SageManager = ManagerHelper.Instance.SageManager;
                var oInfosLibresList = InfoLibreMapper.Instance.Map(infosLibresList);
                // Addresses the document by type and number; the overload taking an int id below
                // updates a single line instead.
                SageManager.Gecomaes.DocumentManager.UpdateInfosLibres(typeDocument, numeroDocument, oInfosLibresList);
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Permet de mettre à jour les infosLibre d'une ligne d'document
        /// </summary>
        /// <param name="idLigne"></param>
        /// <param name="infoLibresList"></param>
        /// <returns></returns>
        public bool UpdateInfosLibresLigne(int idLigne, List<InfoLibre> infoLibresList)
            //C1-14229-003 - mise à jour des infos libres d'une ligne de document
        {
            try
            {

                // Only an id of exactly 0 is refused; a negative id passes this check and goes to
                // the manager.
                if (idLigne == 0 || infoLibresList == null)
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "idLigne", "infoLibresList" });

                var SageManager = ManagerHelper.Instance.SageManager;
                var oInfosLibresList = InfoLibreMapper.Instance.Map(infoLibresList);
                // Same UpdateInfosLibres name as for the header, but the overload taking an int id
                // targets one document line.
                SageManager.Gecomaes.DocumentManager.UpdateInfosLibres(idLigne, oInfosLibresList);
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Permet de récupérer tous les documents internes
        /// </summary>
        /// <returns></returns>
        public List<DocumentInterneInfo> GetListDocumentInterneInfo()
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                var maDocumentInterneInfoList = SageManager.Gecomaes.DocumentManager.GetListDocumentInterneInfo();

                // Takes no filter, so the full list the manager returns is materialised as
                // framework DocumentInterneInfo objects and mapped.
                return DocumentMapper.Instance.Map(maDocumentInterneInfoList.ToList<Veldevo.SageFramework.DataModel.DocumentInterneInfo>());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Permet de récupérer le document interne par son type
        /// </summary>
        /// <returns></returns>
        public DocumentInterneInfo GetDocumentInterneInfoByType(TypeDocument typeDocument)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;
                // The typed lookup calls the GetDocumentInterneInfo overload that takes a
                // TypeDocument; the string overload is used by GetDocumentInterneInfo below.
                var maDocumentInterneInfo = SageManager.Gecomaes.DocumentManager.GetDocumentInterneInfo(typeDocument);

                return DocumentMapper.Instance.Map(maDocumentInterneInfo);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Permet de récupérer le document interne par son type
        /// </summary>
        /// <returns></returns>
        public DocumentInterneInfo DocumentsInterneInfoByType(string typeDocument)
        {
            try
            {
                TypeDocument enumTypeDocument = default(TypeDocument);
                // A parse failure here is reported through ThrowArgumentException, while the other
                // string wrappers use ThrowInvalidArgumentException.
                if (!Enum.TryParse(typeDocument, out enumTypeDocument))
                    ExceptionHelper.Instance.ThrowArgumentException("typeDocument");

                return GetDocumentInterneInfoByType(enumTypeDocument);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Permet de récupérer le document interne par son intitulé
        /// </summary>
        /// <returns></returns>
        public DocumentInterneInfo GetDocumentInterneInfo(string intitule)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(intitule))
                    ExceptionHelper.Instance.ThrowArgumentException("intitule");

                var SageManager = ManagerHelper.Instance.SageManager;
                // Calls the overload that takes the title text, passed as given once it is known
                // not to be blank.
                var maDocumentInterneInfo = SageManager.Gecomaes.DocumentManager.GetDocumentInterneInfo(intitule);

                return DocumentMapper.Instance.Map(maDocumentInterneInfo);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        public void AppliquerModeleReglement(TypeDocument typeDocument, string numeroDocument, int idModeleReglement, Guid? guidUtilisateur)
        {
            try
            {
                // Only the number is checked; idModeleReglement and the user guid go to the
                // manager as given, 0 or null included.
                if (String.IsNullOrWhiteSpace(numeroDocument))
                    ExceptionHelper.Instance.ThrowArgumentException("numeroDocument");

                var SageManager = ManagerHelper.Instance.SageManager;
                // The method returns nothing, so success means only that the manager call did not
                // throw.
                SageManager.Gecomaes.DocumentManager.AppliquerModeleReglement(typeDocument, numeroDocument, idModeleReglement, guidUtilisateur);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        /// <summary>
        /// Permet de définir les conditions de règlements
        /// </summary>
        /// <param name="typeDocument"></param>
        /// <param name="numeroDocument"></param>
        /// <param name="listConditionReglement"></param>
        /// <returns></returns>
        public IList<ConditionReglementDocument> DefinirConditionReglement(TypeDocument typeDocument, string numeroDocument, List<ConditionReglementDocument> listConditionReglement)
        {
            try
            {
                // The number is checked before the list, so a blank number is reported first when
                // both are wrong.
                if (String.IsNullOrWhiteSpace(numeroDocument))
                    ExceptionHelper.Instance.ThrowArgumentException("numeroDocument");

                if (listConditionReglement == null)
                    ExceptionHelper.Instance.ThrowArgumentException("listConditionReglement");

                var SageManager = ManagerHelper.Instance.SageManager;

                //Remonté d'information correctes
                return CommonMapper.Instance.Map(SageManager.Gecomaes.DocumentManager.DefinirConditionReglement(typeDocument, numeroDocument, DocumentMapper.Instance.Map(listConditionReglement)));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        /// <summary>
        /// Permet de lister les conditions de règlements
        /// </summary>
        /// <param name="typeDocument"></param>
        /// <param name="numeroDocument"></param>
        /// <returns></returns>
        public IList<ConditionReglementDocument> GetConditionReglementDocuments(TypeDocument typeDocument, string numeroDocument)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(numeroDocument))
                    ExceptionHelper.Instance.ThrowArgumentException("numeroDocument");

                var SageManager = ManagerHelper.Instance.SageManager;

                //Remonté d'information correctes
                return CommonMapper.Instance.Map(SageManager.Gecomaes.DocumentManager.GetConditionReglementDocuments(typeDocument, numeroDocument));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public IList<MotifPerteDevis> GetMotifPerteDevisList()
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;

                // Takes no arguments; the manager's list of reasons is mapped by DocumentMapper
                // and returned as is.
                return DocumentMapper.Instance.Map(SageManager.Gecomaes.DocumentManager.GetListMotifPerteDevis());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public void AppliquerFraisPort(TypeDocument typeDocument, string numeroDocument, decimal montantPort, TypePrix? typePrix)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;

                // The nullable cast converts between the contract and framework TypePrix by
                // underlying value, not by name: a contract value of 1 becomes the framework value
                // 1, and null stays null. Neither the amount nor the number is checked here.
                SageManager.Gecomaes.DocumentManager.AppliquerFraisPort(typeDocument, numeroDocument, montantPort, (Veldevo.SageFramework.DataModel.TypePrix?)typePrix);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public void AppliquerExpeditionDefaut(TypeDocument typeDocument, string numeroDocument)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;

                // Forwards to the manager's AppliquerFraisPortDefaut with only the document key;
                // no amount or price type is given on this path.
                SageManager.Gecomaes.DocumentManager.AppliquerFraisPortDefaut(typeDocument, numeroDocument);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        public void AppliquerModeExpedition(TypeDocument typeDocument, string numeroDocument, short idModeExpedition)
        {
            try
            {
                var SageManager = ManagerHelper.Instance.SageManager;

                // The short shipping-mode id is passed unchecked; 0 or a negative value goes to
                // the manager as given.
                SageManager.Gecomaes.DocumentManager.AppliquerModeExpedition(typeDocument, numeroDocument, idModeExpedition);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
    }
}
#endregion
#endregion
