/*
 * Serves Gamme lists, per-article GammeArticle lists and CombinaisonGammeArticle combinations
 * through IGammeService. All reads go through the GammeManager of the manager obtained from
 * ManagerHelper.Instance. Results are materialized with ToList and converted by GammeMapper, or by
 * CombinaisonGammeArticleMapper for combinations. Gammes, Gammes1, Gammes2 and CombinaisonsGamme
 * only forward to GetList, GetListGamme1ByRefArticle, GetListGamme2ByRefArticle and
 * GetCombinaisonGammeList. Methods keyed by an article reference reject a blank one through
 * ExceptionHelper before touching the manager, and any failure inside a try goes to
 * ThrowFaultException and is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.ServiceContracts.ServiceContract;
using dataModel = WebServices100.Model.DataContract;

namespace WebServices100.Core
{
    public class GammeService : IGammeService
    {
        public List<dataModel.Gamme> Gammes()
        {
            return GetList();
        }

        /// <summary>
        /// Forwards refarticle unchanged, so a blank reference is rejected inside
        /// GetListGamme1ByRefArticle.
        /// </summary>
        public List<dataModel.GammeArticle> Gammes1(string refarticle)
        {
            return GetListGamme1ByRefArticle(refarticle);
        }

        public List<dataModel.GammeArticle> Gammes2(string refarticle)
        {
            return GetListGamme2ByRefArticle(refarticle);
        }

        public List<dataModel.Gamme> GetList()
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                // ToList enumerates inside the try, so errors raised during enumeration also reach
                // the catch. No criteria, order or paging applies, so the method returns whatever
                // GammeManager.GetList yields.
                return GammeMapper.Instance.Map(manager.Gecomaes.GammeManager.GetList().ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                // The bare throw rethrows the caught exception if ThrowFaultException returns, and
                // satisfies the compiler that this path does not fall through without a value.
                throw;
            }
        }

        public List<dataModel.GammeArticle> GetListGamme1ByRefArticle(string refArticle)
        {
            try
            {
                // IsNullOrWhiteSpace treats null, "" and a string of spaces alike. The manager
                // therefore only receives a reference with at least one non-whitespace character.
                if (string.IsNullOrWhiteSpace(refArticle))
                {
                    // This exception is raised inside the try, so the catch below sends it to
                    // ThrowFaultException like any other failure.
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle");
                }
                var manager = ManagerHelper.Instance.SageManager;
                return GammeMapper.Instance.Map(manager.Gecomaes.GammeManager.GetListGamme1ByRefArticle(refArticle).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<dataModel.GammeArticle> GetListGamme2ByRefArticle(string refArticle)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(refArticle))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle");
                }
                var manager = ManagerHelper.Instance.SageManager;
                // Same steps as GetListGamme1ByRefArticle; only the manager query differs.
                return GammeMapper.Instance.Map(manager.Gecomaes.GammeManager.GetListGamme2ByRefArticle(refArticle).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        public List<dataModel.CombinaisonGammeArticle> CombinaisonsGamme(int pageNumber = 0, int rowsPerPage = 0)
        {
            // Null criteria and orders are still run through CommonMapper inside
            // GetCombinaisonGammeList; only the paging values come from the caller.
            return GetCombinaisonGammeList(null, null, pageNumber, rowsPerPage);
        }

        public List<dataModel.CombinaisonGammeArticle> GetCombinaisonGammeList(dataModel.Criteria criteria = null, List<dataModel.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                return CombinaisonGammeArticleMapper.Instance.Map(manager.Gecomaes.GammeManager.GetCombinaisonGammeList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<dataModel.CombinaisonGammeArticle> GetCombinaisonGammeListByRefArticle(string refArticle)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(refArticle))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle");
                }
                var manager = ManagerHelper.Instance.SageManager;
                // Unlike GetCombinaisonGammeList, no criteria, order or paging applies here: the
                // article reference alone selects the combinations.
                return CombinaisonGammeArticleMapper.Instance.Map(manager.Gecomaes.GammeManager.GetCombinaisonGammeListByRefArticle(refArticle).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

    }
}
