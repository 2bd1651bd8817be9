/*
 * Answers whether a given record is still referenced. Each question goes to
 * CommonManager.UtilitiesManager on ManagerHelper.Instance.SageManager, and its boolean comes back
 * unchanged. Each check comes in two forms. An Is...InUse method takes typed arguments and
 * validates them. A short-named companion either forwards directly or first parses string
 * arguments into int, short or TypeDocument. The typed methods and the parsing companions each
 * wrap their work in a try whose catch calls ExceptionHelper.ThrowFaultException and rethrows. As
 * a result, an error raised in a typed method goes through that handler twice when reached from a
 * parsing companion.
 */
using System;
using System.Collections.Generic;
using WebServices100.Core.Helpers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    public class UtilitiesService : IUtilitiesService
    {
        public bool IsArticleInUse(string refArticle)
        {
            try
            {
                // Null, empty and whitespace-only references are refused before the manager is
                // asked.
                if (string.IsNullOrWhiteSpace(refArticle))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle");
                }

                return ManagerHelper.Instance.SageManager.CommonManager.UtilitiesManager.IsArticleInUse(refArticle);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Pure alias with no try, so errors are converted once, in IsArticleInUse.
        /// </summary>
        public bool ArticleInUse(string refArticle)
        {
            return this.IsArticleInUse(refArticle);
        }

        public bool IsCollaborateurInUse(string nom, string prenom)
        {
            try
            {
                // Only nom is required; prenom may be null or empty and is passed on exactly as
                // given.
                if (string.IsNullOrWhiteSpace(nom))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("nom");
                }

                return ManagerHelper.Instance.SageManager.CommonManager.UtilitiesManager.IsCollaborateurInUse(nom, prenom);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }
        public bool CollaborateurInUse(string nom, string prenom)
        {
            return this.IsCollaborateurInUse(nom, prenom);
        }

        public bool IsCompteAnalytiqueInUse(short idPlanAnalytique, string numCompteAnalytique)
        {
            try
            {
                // Only the account code is validated; the plan id goes through without a range
                // check.
                if (string.IsNullOrWhiteSpace(numCompteAnalytique))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("numCompteAnalytique");
                }

                return ManagerHelper.Instance.SageManager.CommonManager.UtilitiesManager.IsCompteAnalytiqueInUse(idPlanAnalytique, numCompteAnalytique);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        public bool CompteAnalytiqueInUse(string analytique, string compte)
        {
            try
            {
                short idPlanAnalytique = 0;
                // short.TryParse limits the plan id to -32768..32767, so "5" becomes 5 while
                // "70000" fails, reports "analytique" and leaves idPlanAnalytique at 0.
                if(!short.TryParse(analytique,out idPlanAnalytique))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("analytique");
                }
                // The account code is not checked here; IsCompteAnalytiqueInUse validates it.
                return this.IsCompteAnalytiqueInUse(idPlanAnalytique,compte);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        public bool IsCompteGeneralInUse(string numCompte)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(numCompte))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("numCompte");
                }

                return ManagerHelper.Instance.SageManager.CommonManager.UtilitiesManager.IsCompteGeneralInUse(numCompte);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }
        /// <summary>
        /// Alias with no try; validation of numCompte happens in IsCompteGeneralInUse.
        /// </summary>
        public bool CompteGeneralInUse(string numCompte)
        {
            return this.IsCompteGeneralInUse(numCompte);
        }

        public bool IsDepotInUse(int idDepot)
        {
            try
            {
                // No validation is done: any int, including 0 and negatives, is asked about.
                return ManagerHelper.Instance.SageManager.CommonManager.UtilitiesManager.IsDepotInUse(idDepot);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }
        public bool DepotInUse(string idDepot)
        {
            try
            {

                int id = 0;
                // int.TryParse accepts an optional sign and digits within the Int32 range, so "12"
                // gives 12. "12a" fails, leaves id at 0 and reports "idDepot".
                if(!int.TryParse(idDepot,out id))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("idDepot");
                }
                return this.IsDepotInUse(id);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        public bool IsDocumentInUse(TypeDocument typeDocument, string numeroDocument)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(numeroDocument))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("numeroDocument");
                }

                return ManagerHelper.Instance.SageManager.CommonManager.UtilitiesManager.IsDocumentInUse(typeDocument, numeroDocument);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        public bool DocumentInUse(string typeDocument, string numDoc)
        {
            try
            {
                TypeDocument type = default(TypeDocument);
                // Enum.TryParse matches member names case-sensitively and also accepts numeric
                // text. A string such as "99" therefore parses even when no member has that value.
                // Null or empty text fails.
                if(!Enum.TryParse<TypeDocument>(typeDocument,out type))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("typeDocument");
                }
                // numDoc is validated in IsDocumentInUse, not here.
                return this.IsDocumentInUse(type, numDoc);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        public bool IsFamilleInUse(string codeFamille)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(codeFamille))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("codeFamille");
                }

                return ManagerHelper.Instance.SageManager.CommonManager.UtilitiesManager.IsFamilleInUse(codeFamille);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Alias with no try; the code check runs in IsFamilleInUse.
        /// </summary>
        public bool FamilleInUse(string codeFamille)
        {
            return this.IsFamilleInUse(codeFamille);
        }

        public bool IsJournalInUse(string codeJournal)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(codeJournal))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("codeJournal");
                }

                return ManagerHelper.Instance.SageManager.CommonManager.UtilitiesManager.IsJournalInUse(codeJournal);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Alias with no try; the code check runs in IsJournalInUse.
        /// </summary>
        public bool JournalInUse(string codeJournal)
        {
            return this.IsJournalInUse(codeJournal);
        }

        public bool IsJournalSaisieInUse(string codeJournal,int mois, int annee)
        {
            try
            {
                // Only the journal code is validated; month and year reach the manager without any
                // range check.
                if (string.IsNullOrWhiteSpace(codeJournal))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("codeJournal");
                }

                return ManagerHelper.Instance.SageManager.CommonManager.UtilitiesManager.IsJournalSaisieInUse(codeJournal, mois, annee);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        public bool JournalSaisieInUse(string codeJournal, string mois, string annee)
        {
            try
            {
                int m = 0;
                int a = 0;
                // The || short-circuits: when mois fails, annee is never parsed and a stays 0.
                // Both names are reported together, whichever one failed. "13" is accepted as a
                // month, since no range is checked.
                if(!int.TryParse(mois,out m)||!int.TryParse(annee,out a))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "mois", "annee" });
                }

                // codeJournal is checked inside IsJournalSaisieInUse, not here.
                return this.IsJournalSaisieInUse(codeJournal, m, a);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        public bool IsTaxeInUse(string codeTaxe)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(codeTaxe))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("codeTaxe");
                }

                return ManagerHelper.Instance.SageManager.CommonManager.UtilitiesManager.IsTaxeInUse(codeTaxe);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Alias with no try; the code check runs in IsTaxeInUse.
        /// </summary>
        public bool TaxeInUse(string codeTaxe)
        {
            return this.IsTaxeInUse(codeTaxe);
        }

        public bool IsTiersInUse(string numeroTiers)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(numeroTiers))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("numeroTiers");
                }

                return ManagerHelper.Instance.SageManager.CommonManager.UtilitiesManager.IsTiersInUse(numeroTiers);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        public bool TiersInUse(string ctnum)
        {
            // ctnum is forwarded as the tiers number that IsTiersInUse validates.
            return this.IsTiersInUse(ctnum);
        }

        public bool IsAbonnementInUse(int idAbonnement)
        {
            try
            {
                // The id is not checked before the manager is asked; 0 and negatives pass through.
                return ManagerHelper.Instance.SageManager.CommonManager.UtilitiesManager.IsAbonnementInUse(idAbonnement);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        public bool AbonnementInUse(string idAbonnement)
        {
            try
            {
                int id = 0;
                // Same parse rule as DepotInUse: Int32 range only, otherwise id stays 0 and
                // "idAbonnement" is reported.
                if(!int.TryParse(idAbonnement,out id))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("idAbonnement");
                }

                return this.IsAbonnementInUse(id);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        public bool IsAbonnementEnteteInUse(int idAbonnement)
        {
            try
            {
                // A separate manager query from IsAbonnementInUse, taking the same kind of id and
                // likewise unchecked.
                return ManagerHelper.Instance.SageManager.CommonManager.UtilitiesManager.IsAbonnementEnteteInUse(idAbonnement);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        public bool AbonnementEnteteInUse(string idAbonnement)
        {
            try
            {
                int id = 0;
                // Parses like AbonnementInUse, but forwards to the header check rather than the
                // plain one.
                if (!int.TryParse(idAbonnement, out id))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("idAbonnement");
                }

                return this.IsAbonnementEnteteInUse(id);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }
    }
}
