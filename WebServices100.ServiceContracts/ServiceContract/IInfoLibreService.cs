/*
 * WCF contract for free-information field definitions. For each of the entity kinds (third party,
 * general account, analytic account, entry, article, document and document line) it returns the
 * field list as a ListInfoLibre. For table-typed fields it returns the allowed labels as strings.
 * Every operation is declared twice, with a Get-prefixed name and a shorter alias.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IInfoLibreService
    {
        /// <summary>
        /// Field-definition operations take no input. Getter and alias are separate operations, so
        /// each needs its own implementation.
        /// </summary>
        [OperationContract]
        ListInfoLibre GetInfosLibresTiers();

        [OperationContract]
        ListInfoLibre InfosLibresTiers();

        [OperationContract]
        ListInfoLibre GetInfosLibresCompteGeneral();

        [OperationContract]
        ListInfoLibre InfosLibresCompteGeneral();

        [OperationContract]
        ListInfoLibre GetInfosLibresCompteAnalytique();

        [OperationContract]
        ListInfoLibre InfosLibresCompteAnalytique();

        [OperationContract]
        ListInfoLibre GetInfosLibresEcriture();

        [OperationContract]
        ListInfoLibre InfosLibresEcriture();

        [OperationContract]
        ListInfoLibre GetInfosLibresArticle();

        [OperationContract]
        ListInfoLibre InfosLibresArticle();

        [OperationContract]
        ListInfoLibre GetInfosLibresDocument();

        [OperationContract]
        ListInfoLibre InfosLibresDocument();

        [OperationContract]
        ListInfoLibre GetInfosLibresLigneDocument();

        [OperationContract]
        ListInfoLibre InfosLibresLigneDocument();

        /// <summary>
        /// Table-value lookups take the name of one free-information field and return its labels as
        /// a list of strings.
        /// </summary>
        [OperationContract]
        List<string> GetListIntituleInfoLibreTypeTableArticle(string nomInfoLibre);

        [OperationContract]
        List<string> InfoLibreTypeTableArticle(string nom);

        [OperationContract]
        List<string> GetListIntituleInfoLibreTypeTableLigneDocument(string nomInfoLibre);

        [OperationContract]
        List<string> InfoLibreTypeTableLigneDocument(string nom);

        [OperationContract]
        List<string> GetListIntituleInfoLibreTypeTableDocument(string nomInfoLibre);

        [OperationContract]
        List<string> InfoLibreTypeTableDocument(string nom);

        [OperationContract]
        List<string> GetListIntituleInfoLibreTypeTableTiers(string nomInfoLibre);

        [OperationContract]
        List<string> InfoLibreTypeTableTiers(string nom);

        [OperationContract]
        List<string> GetListIntituleInfoLibreTypeTableCompteGeneral(string nomInfoLibre);

        [OperationContract]
        List<string> InfoLibreTypeTableCompteGeneral(string nom);

        [OperationContract]
        List<string> GetListIntituleInfoLibreTypeTableCompteAnalytique(string nomInfoLibre);

        [OperationContract]
        List<string> InfoLibreTypeTableCompteAnalytique(string nom);

        [OperationContract]
        List<string> GetListIntituleInfoLibreTypeTableEcriture(string nomInfoLibre);

        [OperationContract]
        List<string> InfoLibreTypeTableEcriture(string nom);

        /// <summary>
        /// The Ressources pair exists only in this list-of-strings form; there is no ListInfoLibre
        /// operation for it.
        /// </summary>
        [OperationContract]
        List<string> GetListIntituleInfoLibreTypeTableRessources(string nomInfoLibre);

        [OperationContract]
        List<string> InfoLibreTypeTableRessources(string nom);
    }
}
