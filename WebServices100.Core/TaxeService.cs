using System;
using System.Collections.Generic;
using System.Linq;
using Veldevo.SageFramework.Common;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    /// <summary>
    /// Service de gestion des taxes.
    /// </summary>
    public class TaxeService : ITaxeService
    {
        /// <summary>
        /// Retourner une taxe à partir de son code.
        /// </summary>
        /// <param name="code">Code de la taxe.</param>
        /// <returns>Retourner une taxe à partir de son code.</returns>
        public Taxe GetByCode(string code)
        {
            try
            {
                // Null, empty or whitespace-only codes are rejected before the manager is queried.
                if (String.IsNullOrWhiteSpace(code))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("code");
                }

                var manager = ManagerHelper.Instance.SageManager;
                return TaxeMapper.Instance.Map(manager.Maestria.TaxeManager.GetByCode(code));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourner une taxe à partir de son ID.
        /// </summary>
        /// <param name="id">Id de la taxe.</param>
        /// <returns>Retourner une taxe à partir de son ID.</returns>
        public Taxe GetById(int id)
        {
            try
            {
                // There is no range check on id, so zero and negative values go straight to the
                // manager.
                var manager = ManagerHelper.Instance.SageManager;
                return TaxeMapper.Instance.Map(manager.Maestria.TaxeManager.GetById(id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourner une taxe par son Id
        /// </summary>
        /// <param name="id">Id de la taxe</param>
        /// <returns>Retourner une taxe par son Id</returns>
        public Taxe TaxesById(string id)
        {
            try
            {
                int idTaxe = 0;
                // Null, non-numeric or out-of-range text fails here, for example "abc" or
                // "99999999999". Surrounding spaces are accepted, so " 12 " gives 12.
                if (!int.TryParse(id, out idTaxe))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "id" });
                }

                // GetById has its own catch, so a failure there passes through ThrowFaultException
                // twice, once in each method.
                return this.GetById(idTaxe);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourner une taxe par son code
        /// </summary>
        /// <param name="code">code de la taxe</param>
        /// <returns>Retourner une taxe par son code</returns>
        public Taxe TaxesByCode(string code)
        {
            // Alias of GetByCode; validation and error handling happen there.
            return this.GetByCode(code);
        }

        /// <summary>
        /// Retourne une liste de taxe
        /// </summary>
        /// <param name="criteria">Critéres de recherche</param>
        /// <param name="orders">Tri</param>
        /// <param name="pageNumber">Index de la page</param>
        /// <param name="rowsPerPage">Nombre de ligne à  retourner, 0 retourne toute la liste</param>
        /// <returns></returns>
        public List<Taxe> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                // The manager's result is materialised with ToList before mapping.
                return TaxeMapper.Instance.Map(manager.Maestria.TaxeManager.GetList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne une liste de taxes
        /// </summary>
        /// <param name="pageNumber">Index de la page</param>
        /// <param name="rowsPerPage">Nombre de ligne à  retourner, 0 retourne toute la liste</param>
        /// <returns>Retourne une liste de taxes</returns>
        public List<Taxe> Taxes(int pageNumber = 0, int rowsPerPage = 0)
        {
            // No criteria and no sort are applied. rowsPerPage 0 returns every tax.
            return this.GetList(null, null, pageNumber, rowsPerPage);
        }
    }
}
