/*
 * Currency lookups are handed to the currency manager reached through
 * ManagerHelper.Instance.SageManager.CommonManager, and the results are mapped into Devise data
 * contracts by DeviseMapper. DevisesById parses its string before calling GetByIndice, and Devises
 * forwards to GetList. Each try block passes failures to ExceptionHelper.ThrowFaultException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    public class DeviseService : IDeviseService
    {
        /// <summary>
        /// Retourne la devise correspondant à l'indice transmis.
        /// </summary>
        /// <param name="indice">L'indice de devise.</param>
        /// <returns></returns>
        public Devise GetByIndice(short indice)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                return DeviseMapper.Instance.Map(sageManager.CommonManager.DeviseManager.GetByIndice(indice));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                // Rethrows the original exception if ThrowFaultException returns without throwing.
                throw;
            }
        }

        /// <summary>
        /// Retourne une devise.
        /// </summary>
        /// <param name="id">L'identifiant de la devise.</param>
        /// <returns></returns>
        public Devise DevisesById(string id)
        {
            try
            {
                short indice = 0;

                // Text such as "12" parses to 12, but "40000" is outside the short range and
                // fails, as do null and empty strings; after a failure TryParse leaves indice at
                // 0.
                if (!short.TryParse(id, out indice))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "id" });

                // GetByIndice has its own catch, so a failure there passes through
                // ThrowFaultException once in each method.
                return this.GetByIndice(indice);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des devises.
        /// </summary>
        /// <returns></returns>
        public List<Devise> GetList()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                // ToList enumerates the sequence inside the try, so errors during enumeration are
                // caught here.
                return DeviseMapper.Instance.Map(sageManager.CommonManager.DeviseManager.GetList().ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des devises.
        /// </summary>
        /// <returns></returns>
        public List<Devise> Devises()
        {
            // Has no try block of its own and relies on GetList for error handling.
            return this.GetList();
        }
    }
}
