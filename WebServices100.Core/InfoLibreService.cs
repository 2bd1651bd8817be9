/*
 * Serves the definitions of free-information fields for several kinds of record, and the label
 * lists of table-type fields looked up by name. Each call reaches InfoLibreManager directly on
 * ManagerHelper.Instance.SageManager, not through CommonManager. Definition getters convert the
 * manager's result with InfoLibreMapper into a ListInfoLibre. The label getters first reject a
 * blank field name, then return the manager's List<string> unmapped. Every try block sends caught
 * exceptions to ExceptionHelper.Instance.ThrowFaultException, and each short-named method simply
 * forwards to its Get counterpart.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    public class InfoLibreService : IInfoLibreService
    {
        #region Operations

        /// <summary>
        /// Fetches the tiers field definitions and maps them in one step; no input is involved, so
        /// nothing is validated.
        /// </summary>
        public ListInfoLibre GetInfosLibresTiers()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                var infos = sageManager.InfoLibreManager.GetInfosLibresTiers();

                return InfoLibreMapper.Instance.Map(infos);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                // The bare rethrow satisfies the compiler that this path cannot finish without a
                // value, and rethrows the original exception if the helper returns. Every catch
                // here follows this pattern.
                throw;
            }
        }

        /// <summary>
        /// Parameterless alias with no handling of its own; any fault comes from
        /// GetInfosLibresTiers's catch.
        /// </summary>
        public ListInfoLibre InfosLibresTiers()
        {
            return GetInfosLibresTiers();
        }

        /// <summary>
        /// Same fetch-and-map sequence as the tiers getter, for the CompteGeneral kind.
        /// </summary>
        public ListInfoLibre GetInfosLibresCompteGeneral()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                var infos = sageManager.InfoLibreManager.GetInfosLibresCompteGeneral();

                return InfoLibreMapper.Instance.Map(infos);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Alias of GetInfosLibresCompteGeneral.
        /// </summary>
        public ListInfoLibre InfosLibresCompteGeneral()
        {
            return GetInfosLibresCompteGeneral();
        }

        /// <summary>
        /// Same fetch-and-map sequence for the CompteAnalytique kind.
        /// </summary>
        public ListInfoLibre GetInfosLibresCompteAnalytique()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                var infos = sageManager.InfoLibreManager.GetInfosLibresCompteAnalytique();

                return InfoLibreMapper.Instance.Map(infos);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Alias of GetInfosLibresCompteAnalytique.
        /// </summary>
        public ListInfoLibre InfosLibresCompteAnalytique()
        {
            return GetInfosLibresCompteAnalytique();
        }

        /// <summary>
        /// Same fetch-and-map sequence for the Ecriture kind.
        /// </summary>
        public ListInfoLibre GetInfosLibresEcriture()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                var infos = sageManager.InfoLibreManager.GetInfosLibresEcriture();

                return InfoLibreMapper.Instance.Map(infos);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Alias of GetInfosLibresEcriture.
        /// </summary>
        public ListInfoLibre InfosLibresEcriture()
        {
            return GetInfosLibresEcriture();
        }

        /// <summary>
        /// Same fetch-and-map sequence for the Article kind.
        /// </summary>
        public ListInfoLibre GetInfosLibresArticle()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                var infos = sageManager.InfoLibreManager.GetInfosLibresArticle();

                return InfoLibreMapper.Instance.Map(infos);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Alias of GetInfosLibresArticle.
        /// </summary>
        public ListInfoLibre InfosLibresArticle()
        {
            return GetInfosLibresArticle();
        }

        /// <summary>
        /// Same fetch-and-map sequence for the Document kind.
        /// </summary>
        public ListInfoLibre GetInfosLibresDocument()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                var infos = sageManager.InfoLibreManager.GetInfosLibresDocument();

                return InfoLibreMapper.Instance.Map(infos);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Alias of GetInfosLibresDocument.
        /// </summary>
        public ListInfoLibre InfosLibresDocument()
        {
            return GetInfosLibresDocument();
        }

        /// <summary>
        /// Same fetch-and-map sequence for the LigneDocument kind.
        /// </summary>
        public ListInfoLibre GetInfosLibresLigneDocument()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                var infos = sageManager.InfoLibreManager.GetInfosLibresLigneDocument();

                return InfoLibreMapper.Instance.Map(infos);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Alias of GetInfosLibresLigneDocument.
        /// </summary>
        public ListInfoLibre InfosLibresLigneDocument()
        {
            return GetInfosLibresLigneDocument();
        }

        /// <summary>
        /// Returns the labels of the Article table-type field named nomInfoLibre. The name must
        /// contain a non-whitespace character, so null, "" and "   " are rejected inside the try
        /// and turned into a fault by the catch. The list comes back exactly as the manager built
        /// it, with no mapper step.
        /// </summary>
        public List<string> GetListIntituleInfoLibreTypeTableArticle(string nomInfoLibre)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(nomInfoLibre))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(nomInfoLibre));

                var sageManager = ManagerHelper.Instance.SageManager;

                return sageManager.InfoLibreManager.GetListIntituleInfoLibreTypeTableArticle(nomInfoLibre);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// The parameter nom is forwarded unchanged, so the same blank-name rejection applies.
        /// </summary>
        public List<string> InfoLibreTypeTableArticle(string nom)
        {
            return GetListIntituleInfoLibreTypeTableArticle(nom);
        }

        /// <summary>
        /// Same check-then-return pattern for LigneDocument table-type fields.
        /// </summary>
        public List<string> GetListIntituleInfoLibreTypeTableLigneDocument(string nomInfoLibre)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(nomInfoLibre))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(nomInfoLibre));

                var sageManager = ManagerHelper.Instance.SageManager;

                return sageManager.InfoLibreManager.GetListIntituleInfoLibreTypeTableLigneDocument(nomInfoLibre);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Alias of the LigneDocument label lookup; the blank-name check happens in the target
        /// method.
        /// </summary>
        public List<string> InfoLibreTypeTableLigneDocument(string nom)
        {
            return GetListIntituleInfoLibreTypeTableLigneDocument(nom);
        }

        /// <summary>
        /// Same check-then-return pattern for Document table-type fields.
        /// </summary>
        public List<string> GetListIntituleInfoLibreTypeTableDocument(string nomInfoLibre)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(nomInfoLibre))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(nomInfoLibre));

                var sageManager = ManagerHelper.Instance.SageManager;

                return sageManager.InfoLibreManager.GetListIntituleInfoLibreTypeTableDocument(nomInfoLibre);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Alias of the Document label lookup.
        /// </summary>
        public List<string> InfoLibreTypeTableDocument(string nom)
        {
            return GetListIntituleInfoLibreTypeTableDocument(nom);
        }

        /// <summary>
        /// Same check-then-return pattern for Tiers table-type fields.
        /// </summary>
        public List<string> GetListIntituleInfoLibreTypeTableTiers(string nomInfoLibre)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(nomInfoLibre))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(nomInfoLibre));

                var sageManager = ManagerHelper.Instance.SageManager;

                return sageManager.InfoLibreManager.GetListIntituleInfoLibreTypeTableTiers(nomInfoLibre);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Alias of the Tiers label lookup.
        /// </summary>
        public List<string> InfoLibreTypeTableTiers(string nom)
        {
            return GetListIntituleInfoLibreTypeTableTiers(nom);
        }

        /// <summary>
        /// Same check-then-return pattern for CompteGeneral table-type fields.
        /// </summary>
        public List<string> GetListIntituleInfoLibreTypeTableCompteGeneral(string nomInfoLibre)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(nomInfoLibre))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(nomInfoLibre));

                var sageManager = ManagerHelper.Instance.SageManager;

                return sageManager.InfoLibreManager.GetListIntituleInfoLibreTypeTableCompteGeneral(nomInfoLibre);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }

        }

        /// <summary>
        /// Alias of the CompteGeneral label lookup.
        /// </summary>
        public List<string> InfoLibreTypeTableCompteGeneral(string nom)
        {
            return GetListIntituleInfoLibreTypeTableCompteGeneral(nom);
        }

        /// <summary>
        /// Same check-then-return pattern for CompteAnalytique table-type fields.
        /// </summary>
        public List<string> GetListIntituleInfoLibreTypeTableCompteAnalytique(string nomInfoLibre)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(nomInfoLibre))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(nomInfoLibre));

                var sageManager = ManagerHelper.Instance.SageManager;

                return sageManager.InfoLibreManager.GetListIntituleInfoLibreTypeTableCompteAnalytique(nomInfoLibre);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Alias of the CompteAnalytique label lookup.
        /// </summary>
        public List<string> InfoLibreTypeTableCompteAnalytique(string nom)
        {
            return GetListIntituleInfoLibreTypeTableCompteAnalytique(nom);
        }

        /// <summary>
        /// Same check-then-return pattern for Ecriture table-type fields.
        /// </summary>
        public List<string> GetListIntituleInfoLibreTypeTableEcriture(string nomInfoLibre)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(nomInfoLibre))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(nomInfoLibre));

                var sageManager = ManagerHelper.Instance.SageManager;

                return sageManager.InfoLibreManager.GetListIntituleInfoLibreTypeTableEcriture(nomInfoLibre);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Alias of the Ecriture label lookup.
        /// </summary>
        public List<string> InfoLibreTypeTableEcriture(string nom)
        {
            return GetListIntituleInfoLibreTypeTableEcriture(nom);
        }

        /// <summary>
        /// Same check-then-return pattern for Ressources table-type fields. It is the only kind
        /// here that has a label lookup but no definitions getter.
        /// </summary>
        public List<string> GetListIntituleInfoLibreTypeTableRessources(string nomInfoLibre)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(nomInfoLibre))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(nomInfoLibre));

                var sageManager = ManagerHelper.Instance.SageManager;

                return sageManager.InfoLibreManager.GetListIntituleInfoLibreTypeTableRessources(nomInfoLibre);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Alias of the Ressources label lookup.
        /// </summary>
        public List<string> InfoLibreTypeTableRessources(string nom)
        {
            return GetListIntituleInfoLibreTypeTableRessources(nom);
        }
        #endregion
    }
}
