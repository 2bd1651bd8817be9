/*
 * Serves ConditionLivraison lookups by indice, by name or as a full list. Each request goes to
 * ConditionLivraisonManager under ManagerHelper.Instance.SageManager.Gecomaes, and
 * LivraisonMapper.Instance converts the results. ConditionsLivraison and ConditionsLivraisonName
 * delegate directly, while ConditionsLivraisonIndice parses its text into a short first. Failures
 * in every try block go through ExceptionHelper.Instance.ThrowFaultException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;

namespace WebServices100.Core
{
    public class ConditionLivraisonService : ServiceContracts.ServiceContract.IConditionLivraisonService
    {
        public Model.DataContract.ConditionLivraison GetByIndice(short indice)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                return LivraisonMapper.Instance.Map(sageManager.Gecomaes.ConditionLivraisonManager.GetByIndice(indice));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        public Model.DataContract.ConditionLivraison ConditionsLivraisonIndice(string indice)
        {
            try
            {
                short parseIndice = 0;
                // As in the other services, "3" becomes 3, while text that is not an integer
                // between -32768 and 32767 is reported by argument name to
                // ThrowInvalidArgumentException.
                if (!short.TryParse(indice, out parseIndice))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() {nameof(indice)});
                return GetByIndice(parseIndice);
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        public Model.DataContract.ConditionLivraison GetByName(string name)
        {
            try
            {
                // Unlike the name lookups of the other services, no blank check runs here: name
                // reaches ConditionLivraisonManager.GetByName as given, null included.
                var sageManager = ManagerHelper.Instance.SageManager;
                return LivraisonMapper.Instance.Map(sageManager.Gecomaes.ConditionLivraisonManager.GetByName(name));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        public Model.DataContract.ConditionLivraison ConditionsLivraisonName(string name)
        {
            return GetByName(name);
        }

        public List<Model.DataContract.ConditionLivraison> GetList()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                // ToList turns the manager's result into a List for the list overload of
                // LivraisonMapper.Map.
                return LivraisonMapper.Instance.Map(sageManager.Gecomaes.ConditionLivraisonManager.GetList().ToList());
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        public List<Model.DataContract.ConditionLivraison> ConditionsLivraison()
        {
            return GetList();
        }
    }
}
