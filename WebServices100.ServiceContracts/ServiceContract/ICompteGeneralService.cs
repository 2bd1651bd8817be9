/*
 * WCF contract for general ledger accounts. It supports lookup by account number, paged and
 * criteria-based listing, insertion, and replacing the free-information fields of one account. The
 * signatures of CompteGenerauxCompte and GetCompteGeneral are identical.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface ICompteGeneralService
    {
        [OperationContract]
        CompteGeneral CompteGenerauxCompte(string compte);

        [OperationContract]
        System.Collections.Generic.List<CompteGeneral> CompteGeneraux(int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        CompteGeneral GetCompteGeneral(string compte);

        [OperationContract]
        System.Collections.Generic.List<CompteGeneral> GetList(Criteria criteria = null, System.Collections.Generic.List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// The defaults useSageProcess = true and guidCreateur = null are compiled into each C#
        /// call site, so changing them here does not affect callers that are already built.
        /// </summary>
        [OperationContract]
        CompteGeneral Insert(CompteGeneral compte, bool useSageProcess = true, System.Nullable<System.Guid> guidCreateur = null);

        [OperationContract]
        bool UpdateInfosLibres(string numeroCompte, System.Collections.Generic.List<InfoLibre> infoLibreList);
    }
}
