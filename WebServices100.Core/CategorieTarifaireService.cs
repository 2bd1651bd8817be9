/*
 * Serves CategorieTarifaire lookups by indice, by name or as a full list. Each request goes to
 * CategorieTarifaireManager under ManagerHelper.Instance.SageManager.Gecomaes, and
 * CategorieMapper.Instance, the same mapper the CategorieComptable service uses, converts the
 * result. CategorieTarifaires and CategorieTarifairesName only delegate, while
 * CategorieTarifairesIndice parses its text first. Every try block passes failures to
 * ExceptionHelper.Instance.ThrowFaultException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;

namespace WebServices100.Core
{
    public class CategorieTarifaireService : ServiceContracts.ServiceContract.ICategorieTarifaireService
    {
        public List<Model.DataContract.CategorieTarifaire> CategorieTarifaires()
        {
            return GetList();
        }

        public Model.DataContract.CategorieTarifaire CategorieTarifairesIndice(string indice)
        {
            try
            {
                // "7" parses to 7 and reaches GetByIndice. Text that is not an integer in the
                // short range goes to ThrowInvalidArgumentException with the argument name, and
                // any exception from GetByIndice passes through ThrowFaultException here a second
                // time.
                short parseIndice = 0;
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

        public Model.DataContract.CategorieTarifaire CategorieTarifairesName(string name)
        {
            return GetByName(name);
        }

        public Model.DataContract.CategorieTarifaire GetByIndice(short indice)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                return CategorieMapper.Instance.Map(sageManager.Gecomaes.CategorieTarifaireManager.GetByIndice(indice));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        public Model.DataContract.CategorieTarifaire GetByName(string name)
        {
            try
            {
                // A null, empty or whitespace-only name is sent to ThrowArgumentException inside
                // the try, so it also ends up in ThrowFaultException.
                if (string.IsNullOrWhiteSpace(name))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(name));
                var sageManager = ManagerHelper.Instance.SageManager;
                return CategorieMapper.Instance.Map(sageManager.Gecomaes.CategorieTarifaireManager.GetByName(name));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }

        public List<Model.DataContract.CategorieTarifaire> GetList()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                // The manager's result is turned into a List before the list overload of
                // CategorieMapper.Map converts it.
                return CategorieMapper.Instance.Map(sageManager.Gecomaes.CategorieTarifaireManager.GetList().ToList());
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.ThrowFaultException(e);
                throw;
            }
        }
    }
}
