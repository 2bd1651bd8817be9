/*
 * WCF contract for commercial documents and their lines. Its operations cover typed listing and
 * counting by document family (purchase, internal, stock, sale), creating headers and lines,
 * replacing or deleting lines, and reading and recording payments. It also covers free-information
 * fields, single-field updates and applying shipping, carriage or payment terms. Many operations
 * appear twice, once with enum and Guid parameters and once with plain strings. Because WCF
 * identifies operations by name, each operation name here must stay unique.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    /// <summary>
    /// Registering these known types lets the DataContractSerializer send them where the declared
    /// type is object, such as the value parameter of UpdateChampsDocument; any other non-primitive
    /// type sent through that parameter would need registering too.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(StatutMotifDevis))]
    [ServiceKnownType(typeof(StatutDocument))]
    public interface IDocumentService
    {
        [OperationContract]
        Document GetDocument(TypeDocument typeDocument, string numeroDocument);

        [OperationContract]
        LigneDocument GetLigneDocument(int idLigne);

        [OperationContract]
        List<Document> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// Each GetList variant has a matching GetCount operation that takes the same Criteria, so
        /// a caller can count with the same filter it lists with.
        /// </summary>
        [OperationContract]
        int GetCountDocument(Criteria criteria = null);

        [OperationContract]
        List<DocumentAchat> GetListDocumentAchat(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        int GetCountDocumentAchat(Criteria criteria = null);

        /// <summary>
        /// This takes the domain as a DomaineDocument enum; DocumentsEnCoursDomaine takes the
        /// domain as a string and has no ordering parameter.
        /// </summary>
        [OperationContract]
        List<Document> GetListDocumentEnCoursByDomaine(DomaineDocument domaine, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<DocumentInterne> GetListDocumentInterne(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        int GetCountDocumentInterne(Criteria criteria = null);

        [OperationContract]
        List<DocumentStock> GetListDocumentStock(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        int GetCountDocumentStock(Criteria criteria = null);

        [OperationContract]
        List<DocumentVente> GetListDocumentVente(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        int GetCountDocumentVente(Criteria criteria = null);

        /// <summary>
        /// A line is addressed by the document type together with the document number; the number
        /// alone is not the key used here.
        /// </summary>
        [OperationContract]
        List<LigneDocument> GetListLigneDocument(TypeDocument typeDocument, string numeroDocument);

        [OperationContract]
        int GetCountLigneDocument(TypeDocument typeDocument, string numeroDocument);

        [OperationContract]
        List<DocumentTypeLibelle> GetListTypeDocumentLibelle();

        [OperationContract]
        List<Reglement> GetReglementsDocument(string numeroDocument, TypeDocument typeDocument);

        [OperationContract]
        DocumentTypeLibelle GetTypeDocumentInterneByLibelle(string libelle);

        [OperationContract]
        DocumentTypeLibelle GetTypeDocumentLibelle(TypeDocument typeDocument);

        /// <summary>
        /// Unlike the line inserts, the document inserts return a string rather than the stored
        /// entity.
        /// </summary>
        [OperationContract]
        string InsertDocument(Document document, bool useSageProcess = true, Guid? guidCreateur = null);

        /// <summary>
        /// Header and lines travel in one call. The nomenclature parameter list defaults to null,
        /// as does the creator Guid.
        /// </summary>
        [OperationContract]
        string InsertDocumentEtLignes(Document document, List<LigneDocument> ligneList, bool useSageProcess = true, Guid? guidCreateur = null, List<ParametreNomenclature> parametreNomenclatureList = null);

        [OperationContract]
        string InsertEntete(TypeDocument typeDocument, DateTime date, string numeroDocument, string numeroTiers, Guid? guidCreateur = null);

        /// <summary>
        /// Single-line insert takes DetailParametreNomenclature items, while the list and document
        /// inserts take ParametreNomenclature items.
        /// </summary>
        [OperationContract]
        LigneDocument InsertLigne(LigneDocument ligneDocument, bool useSageProcess = true, Guid? guidCreateur = null, List<DetailParametreNomenclature> detailParametreNomenclatureList = null);

        [OperationContract]
        List<LigneDocument> InsertLigneDocumentList(List<LigneDocument> ligneList, bool useSageProcess = true, Guid? guidCreateur = null, List<ParametreNomenclature> parametreNomenclatureList = null);

        [OperationContract]
        bool DeleteDocument(TypeDocument typeDocument, string numeroDocument, Guid? guidUtilisateur);

        /// <summary>
        /// This is the string-typed counterpart of DeleteLignesDocument: the type and user id
        /// arrive as strings, and the user id has no default.
        /// </summary>
        [OperationContract]
        bool DeleteAllLignesDocument(string typeDocument, string numeroDocument, string guidUtilisateur);

        [OperationContract]
        bool DeleteLignesDocument(TypeDocument typeDocument, string numeroDocument, Guid? guidUtilisateur = null);

        [OperationContract]
        bool DeleteLigneDocumentList(List<int> idLigneList, Guid? guidUtilisateur = null);

        [OperationContract]
        bool DeleteLigneDocument(int idLigne, Guid? guidUtilisateur = null);

        /// <summary>
        /// Here useSageProcess has no default, unlike the insert operations, so every caller must
        /// pass it explicitly.
        /// </summary>
        [OperationContract]
        List<LigneDocument> ReplaceDocumentLines(TypeDocument typeDocument, string numeroDocument, List<LigneDocument> ligneDocumentList, bool useSageProcess, Guid? guidCreateur = null, List<ParametreNomenclature> parametreNomenclatureList = null);

        /// <summary>
        /// These collections are declared as IList, and the serializer transfers them as plain
        /// collections; a generated client decides for itself which concrete collection type it
        /// receives.
        /// </summary>
        [OperationContract]
        IList<Reglement> InsertReglements(string numDocument, TypeDocument typeDocument, IList<Reglement> reglementList, Guid? guidCreateur = null);

        /// <summary>
        /// From here on, most operations take the document type or domain as a string rather than
        /// an enum.
        /// </summary>
        [OperationContract]
        List<Document> DocumentsType(string typeDocument, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        Document Documents(string typeDocument, string numeroDocument);

        [OperationContract]
        List<LigneDocument> LignesDocument(string typeDocument, string numeroDocument);

        [OperationContract]
        int CountLignesDocument(string typeDocument, string numeroDocument);

        [OperationContract]
        LigneDocument LignesDocumentById(string id);

        [OperationContract]
        List<DocumentTypeLibelle> TypesDocumentLibelleList();

        [OperationContract]
        DocumentTypeLibelle TypesDocumentLibelleType(string typeDocument);

        [OperationContract]
        DocumentTypeLibelle TypesDocumentLibelle(string libelle);

        /// <summary>
        /// The parameter order here is number then type, the same order as GetReglementsDocument.
        /// </summary>
        [OperationContract]
        List<Reglement> ReglementsDocument(string numdoc, string typedoc);

        [OperationContract]
        List<Document> DocumentsDomaine(string domaine, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<Document> DocumentsEnCoursDomaine(string domaine, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        bool UpdateInfosLibresLigne(int idLigne, List<InfoLibre> infoLibresList);

        [OperationContract]
        bool UpdateInfosLibres(TypeDocument typeDocument, string numeroDocument, List<InfoLibre> infosLibresList);

        [OperationContract]
        List<DocumentInterneInfo> GetListDocumentInterneInfo();

        [OperationContract]
        DocumentInterneInfo GetDocumentInterneInfoByType(TypeDocument typeDocument);

        [OperationContract]
        DocumentInterneInfo DocumentsInterneInfoByType(string typeDocument);

        [OperationContract]
        DocumentInterneInfo GetDocumentInterneInfo(string intitule);

        /// <summary>
        /// Because value is declared as object, only primitive types and the known types registered
        /// on this contract can be serialized for it.
        /// </summary>
        [OperationContract]
        bool UpdateChampsDocument(TypeDocument typeDocument, string numeroDocument, ChampsDocumentUpdate champs, object value, Guid? guidUtilisateur = null);

        [OperationContract]
        IList<MotifPerteDevis> GetMotifPerteDevisList();

        /// <summary>
        /// These void operations are not marked one-way, so the caller still waits for the reply
        /// and receives any fault. TypePrix? has no default and must be passed, even as null.
        /// </summary>
        [OperationContract]
        void AppliquerFraisPort(TypeDocument typeDocument, string numeroDocument, decimal montantPort, TypePrix? typePrix);

        [OperationContract]
        void AppliquerExpeditionDefaut(TypeDocument typeDocument, string numeroDocument);

        [OperationContract]
        void AppliquerModeExpedition(TypeDocument typeDocument, string numeroDocument, Int16 idModeExpedition);

        /// <summary>
        /// The user Guid is nullable but has no default value here, unlike most other operations.
        /// </summary>
        [OperationContract]
        void AppliquerModeleReglement(TypeDocument typeDocument, string numeroDocument, int idModeleReglement, Guid? guidUtilisateur);

        /// <summary>
        /// It takes a list of payment conditions and returns an IList of the same element type.
        /// </summary>
        [OperationContract]
        IList<ConditionReglementDocument> DefinirConditionReglement(TypeDocument typeDocument, string numeroDocument, List<ConditionReglementDocument> listConditionReglement);

        [OperationContract]
        IList<ConditionReglementDocument> GetConditionReglementDocuments(TypeDocument typeDocument, string numeroDocument);
    }
}
