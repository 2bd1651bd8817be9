using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;
using System.ServiceModel;

namespace WebServices100.Proxy
{
    /// <summary>
    /// Defaults written on these methods take effect only when the caller uses the DocumentService
    /// type, not the IDocumentService interface.
    /// </summary>
    public class DocumentService : IDocumentService
    {
        /// <summary>
        /// Set by the constructor and never reassigned, so all calls on one instance share this
        /// channel.
        /// </summary>
        private IDocumentService channel;

        public DocumentService()
        {
            this.channel = ClientHelper.Instance.CreateChannel<IDocumentService>();
        }

        public DocumentService(string adresse)
        {
            // Passes an empty string as the token, the same as the two-argument constructor with
            // "".
            this.channel = ClientHelper.Instance.CreateChannel<IDocumentService>(adresse,"");
        }

        public DocumentService(string adresse,string token)
        {
            this.channel = ClientHelper.Instance.CreateChannel<IDocumentService>(adresse, token);
        }

        public Document GetDocument(TypeDocument typeDocument, string numeroDocument)
        {
            return channel.GetDocument(typeDocument, numeroDocument);
        }

        public LigneDocument GetLigneDocument(int idLigne)
        {
            return channel.GetLigneDocument(idLigne);
        }

        /// <summary>
        /// Paging is forwarded verbatim. GetList(c, null, 3, 20) sends page 3 with 20 rows, and
        /// omitted values go out as 0 and 0.
        /// </summary>
        public List<Document> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public int GetCountDocument(Criteria criteria = null)
        {
            return channel.GetCountDocument(criteria);
        }

        public List<DocumentAchat> GetListDocumentAchat(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.GetListDocumentAchat(criteria, orders, pageNumber, rowsPerPage);
        }

        public int GetCountDocumentAchat(Criteria criteria = null)
        {
            return channel.GetCountDocumentAchat(criteria);
        }

        /// <summary>
        /// Filters by a DomaineDocument value instead of Criteria; orders and paging are forwarded
        /// as given.
        /// </summary>
        public List<Document> GetListDocumentEnCoursByDomaine(DomaineDocument domaine, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.GetListDocumentEnCoursByDomaine(domaine, orders, pageNumber, rowsPerPage);
        }

        public List<DocumentInterne> GetListDocumentInterne(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.GetListDocumentInterne(criteria, orders, pageNumber, rowsPerPage);
        }

        public int GetCountDocumentInterne(Criteria criteria = null)
        {
            return channel.GetCountDocumentInterne(criteria);
        }

        public List<DocumentStock> GetListDocumentStock(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.GetListDocumentStock(criteria, orders, pageNumber, rowsPerPage);
        }

        public int GetCountDocumentStock(Criteria criteria = null)
        {
            return channel.GetCountDocumentStock(criteria);
        }

        public List<DocumentVente> GetListDocumentVente(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.GetListDocumentVente(criteria, orders, pageNumber, rowsPerPage);
        }

        public int GetCountDocumentVente(Criteria criteria = null)
        {
            return channel.GetCountDocumentVente(criteria);
        }

        public List<LigneDocument> GetListLigneDocument(TypeDocument typeDocument, string numeroDocument)
        {
            return channel.GetListLigneDocument(typeDocument, numeroDocument);
        }

        /// <summary>
        /// Counts with the same pair of arguments used by GetListLigneDocument, so the two can be
        /// called together to size and fetch the lines of one document.
        /// </summary>
        public int GetCountLigneDocument(TypeDocument typeDocument, string numeroDocument)
        {
            return channel.GetCountLigneDocument(typeDocument, numeroDocument);
        }

        public List<DocumentTypeLibelle> GetListTypeDocumentLibelle()
        {
            return channel.GetListTypeDocumentLibelle();
        }

        /// <summary>
        /// Argument order here is number first, then type, the reverse of GetDocument; swapping
        /// them would not compile for the typed form but would in the string-based
        /// ReglementsDocument.
        /// </summary>
        public List<Reglement> GetReglementsDocument(string numeroDocument, TypeDocument typeDocument)
        {
            return channel.GetReglementsDocument(numeroDocument, typeDocument);
        }

        public DocumentTypeLibelle GetTypeDocumentInterneByLibelle(string libelle)
        {
            return channel.GetTypeDocumentInterneByLibelle(libelle);
        }

        public DocumentTypeLibelle GetTypeDocumentLibelle(TypeDocument typeDocument)
        {
            return channel.GetTypeDocumentLibelle(typeDocument);
        }

        /// <summary>
        /// Returns the string produced by the service, not a Document; useSageProcess defaults to
        /// true and guidCreateur to null.
        /// </summary>
        public string InsertDocument(Document document, bool useSageProcess = true, Guid? guidCreateur = null)
        {
            return channel.InsertDocument(document, useSageProcess, guidCreateur);
        }

        /// <summary>
        /// Sends the header, its lines and the optional nomenclature parameters in one call rather
        /// than InsertEntete followed by InsertLigne calls.
        /// </summary>
        public string InsertDocumentEtLignes(Document document, List<LigneDocument> ligneList, bool useSageProcess = true, Guid? guidCreateur = null, List<ParametreNomenclature> parametreNomenclatureList = null)
        {
            return channel.InsertDocumentEtLignes(document, ligneList, useSageProcess, guidCreateur, parametreNomenclatureList);
        }

        /// <summary>
        /// Header-only insert with explicit date, number and tiers, and no process flag.
        /// </summary>
        public string InsertEntete(TypeDocument typeDocument, DateTime date, string numeroDocument, string numeroTiers, Guid? guidCreateur = null)
        {
            return channel.InsertEntete(typeDocument, date, numeroDocument, numeroTiers, guidCreateur);
        }

        /// <summary>
        /// Nomenclature details here are a list of DetailParametreNomenclature, whereas the
        /// list-based insert methods take ParametreNomenclature.
        /// </summary>
        public LigneDocument InsertLigne(LigneDocument ligneDocument, bool useSageProcess = true, Guid? guidCreateur = null, List<DetailParametreNomenclature> detailParametreNomenclatureList = null)
        {
            return channel.InsertLigne(ligneDocument, useSageProcess, guidCreateur, detailParametreNomenclatureList);
        }

        public List<LigneDocument> InsertLigneDocumentList(List<LigneDocument> ligneList, bool useSageProcess = true, Guid? guidCreateur = null, List<ParametreNomenclature> parametreNomenclatureList = null)
        {
            return channel.InsertLigneDocumentList(ligneList, useSageProcess, guidCreateur, parametreNomenclatureList);
        }

        /// <summary>
        /// guidUtilisateur has no default on this method, so callers must pass it explicitly, even
        /// if only as null.
        /// </summary>
        public bool DeleteDocument(TypeDocument typeDocument, string numeroDocument, Guid? guidUtilisateur)
        {
            return channel.DeleteDocument(typeDocument, numeroDocument, guidUtilisateur);
        }

        /// <summary>
        /// All three arguments are strings, unlike DeleteLignesDocument; the type and the user Guid
        /// are forwarded unparsed.
        /// </summary>
        public bool DeleteAllLignesDocument(string typeDocument, string numeroDocument, string guidUtilisateur)
        {
            return channel.DeleteAllLignesDocument(typeDocument, numeroDocument, guidUtilisateur);
        }

        public bool DeleteLignesDocument(TypeDocument typeDocument, string numeroDocument, Guid? guidUtilisateur = null)
        {
            return channel.DeleteLignesDocument(typeDocument, numeroDocument, guidUtilisateur);
        }

        /// <summary>
        /// Deletes by line identifiers; an empty list is still sent to the service as is.
        /// </summary>
        public bool DeleteLigneDocumentList(List<int> idLigneList, Guid? guidUtilisateur = null)
        {
            return channel.DeleteLigneDocumentList(idLigneList, guidUtilisateur);
        }

        public bool DeleteLigneDocument(int idLigne, Guid? guidUtilisateur = null)
        {
            return channel.DeleteLigneDocument(idLigne, guidUtilisateur);
        }

        /// <summary>
        /// useSageProcess has no default here, unlike the insert methods, so every caller chooses
        /// it.
        /// </summary>
        public List<LigneDocument> ReplaceDocumentLines(TypeDocument typeDocument, string numeroDocument, List<LigneDocument> ligneDocumentList, bool useSageProcess, Guid? guidCreateur = null, List<ParametreNomenclature> parametreNomenclatureList = null)
        {
            return channel.ReplaceDocumentLines(typeDocument, numeroDocument, ligneDocumentList, useSageProcess, guidCreateur, parametreNomenclatureList);
        }

        /// <summary>
        /// Takes and returns IList rather than List; the document number again comes before the
        /// type.
        /// </summary>
        public IList<Reglement> InsertReglements(string numDocument, TypeDocument typeDocument, IList<Reglement> reglementList, Guid? guidCreateur = null)
        {
            return channel.InsertReglements(numDocument,typeDocument, reglementList, guidCreateur);
        }

        /// <summary>
        /// String forms of the typed lookups: the document type is passed as text, with paging
        /// zeros forwarded as zeros when omitted.
        /// </summary>
        public List<Document> DocumentsType(string typeDocument, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.DocumentsType(typeDocument, pageNumber, rowsPerPage);
        }

        public Document Documents(string typeDocument, string numeroDocument)
        {
            return channel.Documents(typeDocument, numeroDocument);
        }

        public List<LigneDocument> LignesDocument(string typeDocument, string numeroDocument)
        {
            return channel.LignesDocument(typeDocument, numeroDocument);
        }

        public int CountLignesDocument(string typeDocument, string numeroDocument)
        {
            return channel.CountLignesDocument(typeDocument, numeroDocument);
        }

        public LigneDocument LignesDocumentById(string id)
        {
            return channel.LignesDocumentById(id);
        }

        public List<DocumentTypeLibelle> TypesDocumentLibelleList()
        {
            return channel.TypesDocumentLibelleList();
        }

        public DocumentTypeLibelle TypesDocumentLibelleType(string typeDocument)
        {
            return channel.TypesDocumentLibelleType(typeDocument);
        }

        public DocumentTypeLibelle TypesDocumentLibelle(string libelle)
        {
            return channel.TypesDocumentLibelle(libelle);
        }

        /// <summary>
        /// Same order as GetReglementsDocument, number then type, but both are strings.
        /// </summary>
        public List<Reglement> ReglementsDocument(string numdoc, string typedoc)
        {
            return channel.ReglementsDocument(numdoc, typedoc);
        }

        public List<Document> DocumentsDomaine(string domaine, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.DocumentsDomaine(domaine, pageNumber, rowsPerPage);
        }

        public List<Document> DocumentsEnCoursDomaine(string domaine, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.DocumentsEnCoursDomaine(domaine, pageNumber, rowsPerPage);
        }

        /// <summary>
        /// Line free fields are keyed by the int line id; UpdateInfosLibres below addresses a whole
        /// document by type and number.
        /// </summary>
        public bool UpdateInfosLibresLigne(int idLigne, List<InfoLibre> infoLibresList)
        {
            return channel.UpdateInfosLibresLigne(idLigne, infoLibresList);
        }

        public bool UpdateInfosLibres(TypeDocument typeDocument, string numeroDocument, List<InfoLibre> infosLibresList)
        {
            return channel.UpdateInfosLibres(typeDocument, numeroDocument, infosLibresList);
        }

        public List<DocumentInterneInfo> GetListDocumentInterneInfo()
        {
            return channel.GetListDocumentInterneInfo();
        }

        public DocumentInterneInfo GetDocumentInterneInfoByType(TypeDocument typeDocument)
        {
            return channel.GetDocumentInterneInfoByType(typeDocument);
        }

        public DocumentInterneInfo DocumentsInterneInfoByType(string typeDocument)
        {
            return channel.DocumentsInterneInfoByType(typeDocument);
        }

        public DocumentInterneInfo GetDocumentInterneInfo(string intitule)
        {
            return channel.GetDocumentInterneInfo(intitule);
        }

        /// <summary>
        /// The new value is typed object, so whatever runtime type the caller passes is handed to
        /// the channel without conversion to match the chosen field.
        /// </summary>
        public bool UpdateChampsDocument(TypeDocument typeDocument, string numeroDocument, ChampsDocumentUpdate champs, object value, Guid? guidUtilisateur = null)
        {
            return channel.UpdateChampsDocument(typeDocument, numeroDocument, champs, value,guidUtilisateur);
        }

        public IList<MotifPerteDevis> GetMotifPerteDevisList()
        {
            return channel.GetMotifPerteDevisList();
        }

        /// <summary>
        /// Returns nothing, so the caller gets no result from this call. typePrix may be null and
        /// is forwarded as null.
        /// </summary>
        public void AppliquerFraisPort(TypeDocument typeDocument, string numeroDocument, decimal montantPort, TypePrix? typePrix)
        {
            channel.AppliquerFraisPort(typeDocument, numeroDocument, montantPort, typePrix);
        }

        public void AppliquerExpeditionDefaut(TypeDocument typeDocument, string numeroDocument)
        {
            channel.AppliquerExpeditionDefaut(typeDocument, numeroDocument);
        }

        /// <summary>
        /// The shipping mode id is a 16-bit integer here, matching
        /// ModeExpeditionService.GetByIndice's short argument.
        /// </summary>
        public void AppliquerModeExpedition(TypeDocument typeDocument, string numeroDocument, Int16 idModeExpedition)
        {
            channel.AppliquerModeExpedition(typeDocument, numeroDocument, idModeExpedition);
        }

        /// <summary>
        /// guidUtilisateur has no default and must be supplied, possibly as null.
        /// </summary>
        public void AppliquerModeleReglement(TypeDocument typeDocument, string numeroDocument, int idModeleReglement, Guid? guidUtilisateur)
        {
            channel.AppliquerModeleReglement(typeDocument, numeroDocument, idModeleReglement, guidUtilisateur);
        }

        /// <summary>
        /// Sends the full list of conditions and returns the list that the channel gives back.
        /// </summary>
        public IList<ConditionReglementDocument> DefinirConditionReglement(TypeDocument typeDocument, string numeroDocument, List<ConditionReglementDocument> listConditionReglement)
        {
            return channel.DefinirConditionReglement(typeDocument, numeroDocument, listConditionReglement);
        }

        public IList<ConditionReglementDocument> GetConditionReglementDocuments(TypeDocument typeDocument, string numeroDocument)
        {
            return channel.GetConditionReglementDocuments(typeDocument, numeroDocument);
        }
    }
}
