/*
 * Serves CategorieComptable lookups for the Achat, Vente and Stock groups. Each request goes to
 * CategorieComptableManager under ManagerHelper.Instance.SageManager.Gecomaes, and
 * CategorieMapper.Instance turns the result into data-contract objects. Each group offers the same
 * three queries, by short indice, by name and as a full list, and each query has a second entry
 * point whose name starts with CategoriesComptable. The string-indice entry points parse the text
 * and then call the short overload, while the other second entry points only delegate. Every try
 * block passes its exception to ExceptionHelper.Instance.ThrowFaultException, and the class keeps
 * no state of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Omu.ValueInjecter;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;

namespace WebServices100.Core
{
    public class CategorieComptableService : ServiceContracts.ServiceContract.ICategorieComptableService
    {
        public Model.DataContract.CategorieComptable GetByIndiceAchat(short indice)
        {
            try
            {
                // The manager is read through ManagerHelper.Instance.SageManager on each call
                // rather than kept in a field, so each lookup uses whatever that property returns
                // at that moment.
                var sageManager = ManagerHelper.Instance.SageManager;
                return CategorieMapper.Instance.Map(sageManager.Gecomaes.CategorieComptableManager.GetByIndiceAchat(indice));
            }
            catch (Exception e)
            {
                // The exception goes to ThrowFaultException first. If the helper returns, the bare
                // throw after it rethrows the original exception with its stack trace, and it also
                // lets the compiler accept that this path returns no value.
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        /// <summary>
        /// Takes the indice as text, parses it to a short and hands it to GetByIndiceAchat.
        /// </summary>
        public Model.DataContract.CategorieComptable CategoriesComptableAchatIndice(string indice)
        {
            try
            {
                short parseIndice = 0;
                // TryParse accepts only an integer in the short range, so "12" becomes 12, while
                // "abc" or "40000" (above 32767) fail and the argument name is passed to
                // ThrowInvalidArgumentException; on failure TryParse also leaves parseIndice at 0.
                if (!short.TryParse(indice, out parseIndice))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() {nameof(indice)});
                return GetByIndiceAchat(parseIndice);
            }
            catch (Exception e)
            {
                // An exception from GetByIndiceAchat has already been through ThrowFaultException
                // there, so whatever that produced reaches this catch and is passed to
                // ThrowFaultException a second time.
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        public Model.DataContract.CategorieComptable GetByNameAchat(string name)
        {
            try
            {
                // The blank check sits inside the try, so its exception is also handed to
                // ThrowFaultException below; null, "" and "   " all go to ThrowArgumentException
                // with the argument name.
                if (string.IsNullOrWhiteSpace(name))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(name));
                var sageManager = ManagerHelper.Instance.SageManager;
                return CategorieMapper.Instance.Map(sageManager.Gecomaes.CategorieComptableManager.GetByNameAchat(name));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        /// <summary>
        /// Has no try of its own, so all validation and error handling come from GetByNameAchat.
        /// </summary>
        public Model.DataContract.CategorieComptable CategoriesComptableAchatName(string name)
        {
            return GetByNameAchat(name);
        }

        public List<Model.DataContract.CategorieComptable> GetListAchat()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                // ToList turns the manager's result into a List before the list overload of
                // CategorieMapper.Map converts it.
                return CategorieMapper.Instance.Map(sageManager.Gecomaes.CategorieComptableManager.GetListAchat().ToList());
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        public List<Model.DataContract.CategorieComptable> CategoriesComptableAchat()
        {
            return GetListAchat();
        }
        
        
        /// <summary>
        /// The Vente group repeats the Achat pattern against the Vente methods of the same manager.
        /// </summary>
        public Model.DataContract.CategorieComptable GetByIndiceVente(short indice)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                return CategorieMapper.Instance.Map(sageManager.Gecomaes.CategorieComptableManager.GetByIndiceVente(indice));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        public Model.DataContract.CategorieComptable CategoriesComptableVenteIndice(string indice)
        {
            try
            {
                short parseIndice = 0;
                // Uses the same parsing rule as the Achat entry point: "-5" parses to -5 and is
                // passed on, while text outside -32768 to 32767 is reported by argument name.
                if (!short.TryParse(indice, out parseIndice))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() {nameof(indice)});
                return GetByIndiceVente(parseIndice);
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        public Model.DataContract.CategorieComptable GetByNameVente(string name)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(name))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(name));
                var sageManager = ManagerHelper.Instance.SageManager;
                return CategorieMapper.Instance.Map(sageManager.Gecomaes.CategorieComptableManager.GetByNameVente(name));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        public Model.DataContract.CategorieComptable CategoriesComptableVenteName(string name)
        {
            return GetByNameVente(name);
        }

        public List<Model.DataContract.CategorieComptable> GetListVente()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                return CategorieMapper.Instance.Map(sageManager.Gecomaes.CategorieComptableManager.GetListVente().ToList());
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        public List<Model.DataContract.CategorieComptable> CategoriesComptableVente()
        {
            return GetListVente();
        }
        
        
        /// <summary>
        /// The Stock group follows the same pattern against the Stock methods of
        /// CategorieComptableManager.
        /// </summary>
        public Model.DataContract.CategorieComptable GetByIndiceStock(short indice)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                return CategorieMapper.Instance.Map(sageManager.Gecomaes.CategorieComptableManager.GetByIndiceStock(indice));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        public Model.DataContract.CategorieComptable CategoriesComptableStockIndice(string indice)
        {
            try
            {
                short parseIndice = 0;
                // An empty string fails TryParse just as text with letters does.
                if (!short.TryParse(indice, out parseIndice))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() {nameof(indice)});
                return GetByIndiceStock(parseIndice);
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        public Model.DataContract.CategorieComptable GetByNameStock(string name)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(name))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(name));
                var sageManager = ManagerHelper.Instance.SageManager;
                return CategorieMapper.Instance.Map(sageManager.Gecomaes.CategorieComptableManager.GetByNameStock(name));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        public Model.DataContract.CategorieComptable CategoriesComptableStockName(string name)
        {
            return GetByNameStock(name);
        }

        public List<Model.DataContract.CategorieComptable> GetListStock()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                return CategorieMapper.Instance.Map(sageManager.Gecomaes.CategorieComptableManager.GetListStock().ToList());
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        /// <summary>
        /// Delegates to GetListStock, so the result is the mapped list of the Stock categories
        /// returned by the manager.
        /// </summary>
        public List<Model.DataContract.CategorieComptable> CategoriesComptableStock()
        {
            return GetListStock();
        }
    }
}
