using System;
using System.Linq;
using System.Collections.Generic;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    /// <summary>
    /// Read-only service for the file's own currency and fiscal years.
    /// </summary>
    public class DossierService : IDossierService
    {
        /// <summary>
        /// Retourne la devise du dossier en cours.
        /// </summary>
        /// <returns>Les informations de la devise du dossier.</returns>
        public Devise GetDeviseDossier()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                return DeviseMapper.Instance.Map(sageManager.CommonManager.DossierManager.GetDeviseDossier());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne la devise du dossier en cours.
        /// </summary>
        /// <returns>Les informations de la devise du dossier.</returns>
        public Devise DeviseDossier()
        {
            // Alias of GetDeviseDossier.
            return this.GetDeviseDossier();
        }

        /// <summary>
        /// Retourne l'exercice correspondant à une date donnée.
        /// </summary>
        /// <param name="date">La date.</param>
        /// <returns></returns>
        public Periode GetExerciceByDate(DateTime date)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                // The date is not validated; the manager decides what happens for a date outside
                // every fiscal year.
                return DossierMapper.Instance.Map(sageManager.CommonManager.DossierManager.GetExerciceByDate(date));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne l'exercice correspondant à une date donnée.
        /// </summary>
        /// <param name="date">La date.</param>
        /// <returns></returns>
        public Periode ExercicesDate(string date)
        {
            try
            {
                DateTime dateT;

                // DateTime.TryParse uses the server's current culture, so a value such as
                // "03/04/2020" can be read as either day-first or month-first.
                if (!DateTime.TryParse(date, out dateT))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "date" });

                return this.GetExerciceByDate(dateT);
            }
            catch (Exception ex)
            {
                // A fault raised by the inner call is caught again here and passed to
                // ThrowFaultException a second time.
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des exercices du dossier.
        /// </summary>
        /// <returns></returns>
        public List<Periode> GetExercices()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                return DossierMapper.Instance.Map(sageManager.CommonManager.DossierManager.GetExercices().ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des exercices du dossier.
        /// </summary>
        /// <returns></returns>
        public List<Periode> Exercices()
        {
            // Alias of GetExercices.
            return this.GetExercices();
        }
    }
}
