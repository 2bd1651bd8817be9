/*
 * WCF contract for product ranges. It lists all ranges, lists an article's first and second range
 * entries, and lists range combinations by page, by criteria or by article reference.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IGammeService
    {
        [OperationContract]
        List<Gamme> Gammes();

        /// <summary>
        /// Gammes1 and Gammes2 match GetListGamme1ByRefArticle and GetListGamme2ByRefArticle in
        /// signature, each taking a string article reference.
        /// </summary>
        [OperationContract]
        List<GammeArticle> Gammes1(string refarticle);

        [OperationContract]
        List<GammeArticle> Gammes2(string refarticle);

        [OperationContract]
        List<Gamme> GetList();

        [OperationContract]
        List<GammeArticle> GetListGamme1ByRefArticle(string refArticle);

        [OperationContract]
        List<GammeArticle> GetListGamme2ByRefArticle(string refArticle);

        /// <summary>
        /// Only the combination listing supports paging; the per-article variant takes just the
        /// reference.
        /// </summary>
        [OperationContract]
        List<CombinaisonGammeArticle> CombinaisonsGamme(int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<CombinaisonGammeArticle> GetCombinaisonGammeList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<CombinaisonGammeArticle> GetCombinaisonGammeListByRefArticle(string refArticle);
    }
}
