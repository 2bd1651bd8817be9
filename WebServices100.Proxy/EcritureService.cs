/*
 * Gives client code a local object for the remote Ecriture contract: entries, their
 * EcritureAnalytique lines, and the last piece for a journal and date. Each method forwards its
 * arguments unchanged to one WCF channel made by ClientHelper in the constructor, and returns that
 * channel's result with no checks or conversion. Many operations come in pairs, one taking string
 * ids and one taking typed ids with paging or ordering. The proxy never calls one member of a pair
 * from the other, so each reaches its own remote operation.
 */
namespace WebServices100.Proxy
{
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

    public class EcritureService : WebServices100.ServiceContracts.ServiceContract.IEcritureService
    {
        /// <summary>
        /// Assigned by whichever constructor runs and then used by every forwarding method.
        /// </summary>
        private WebServices100.ServiceContracts.ServiceContract.IEcritureService channel;

        public EcritureService()
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IEcritureService>();
        }

        public EcritureService(string adresse)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IEcritureService>(adresse);
        }

        /// <summary>
        /// The token takes effect only when non-empty; ClientHelper adds its endpoint behavior then
        /// and not otherwise.
        /// </summary>
        public EcritureService(string adresse, string token)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IEcritureService>(adresse, token);
        }

        /// <summary>
        /// Sends the id alone, while DeleteAnalytiqueByPlan adds a plan id; both return the
        /// service's boolean.
        /// </summary>
        public bool DeleteAnalytique(int idEcriture)
        {
            return this.channel.DeleteAnalytique(idEcriture);
        }

        public bool DeleteAnalytiqueByPlan(int idEcriture, int idPlanAnalytique)
        {
            return this.channel.DeleteAnalytiqueByPlan(idEcriture, idPlanAnalytique);
        }

        /// <summary>
        /// String-id counterpart of GetListAnalytique, which takes an int; the string is sent as
        /// given and not parsed here.
        /// </summary>
        public System.Collections.Generic.List<WebServices100.Model.DataContract.EcritureAnalytique> EcritureAnalytiques(string idEcriture)
        {
            return this.channel.EcritureAnalytiques(idEcriture);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.EcritureAnalytique> EcritureAnalytiquesPlan(string idEcriture, string idPlanAnalytique)
        {
            return this.channel.EcritureAnalytiquesPlan(idEcriture, idPlanAnalytique);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.EcritureAnalytique> EcritureAnalytiquesSection(string idPlanAnalytique, string section)
        {
            return this.channel.EcritureAnalytiquesSection(idPlanAnalytique, section);
        }

        /// <summary>
        /// Takes no filter or paging arguments, so how many entries come back is up to the service;
        /// GetListEcritures is the variant with criteria, orders and pages.
        /// </summary>
        public System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture> Ecritures()
        {
            return this.channel.Ecritures();
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture> EcrituresWithAnalytiques()
        {
            return this.channel.EcrituresWithAnalytiques();
        }

        /// <summary>
        /// Takes the id as a string, while GetEcriture takes an int plus an
        /// includeEcrituresAnalytiques flag that is false by default.
        /// </summary>
        public WebServices100.Model.DataContract.Ecriture EcrituresById(string id)
        {
            return this.channel.EcrituresById(id);
        }

        public WebServices100.Model.DataContract.Ecriture EcrituresWithAnalytiquesById(string id)
        {
            return this.channel.EcrituresWithAnalytiquesById(id);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture> EcrituresCompte(string compteGeneral)
        {
            return this.channel.EcrituresCompte(compteGeneral);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture> EcrituresCompteWithAnalytiques(string compteGeneral)
        {
            return this.channel.EcrituresCompteWithAnalytiques(compteGeneral);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture> EcrituresJournal(string codeJournal)
        {
            return this.channel.EcrituresJournal(codeJournal);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture> EcrituresJournalWithAnalytiques(string codeJournal)
        {
            return this.channel.EcrituresJournalWithAnalytiques(codeJournal);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture> EcrituresTiers(string numeroTiers)
        {
            return this.channel.EcrituresTiers(numeroTiers);
        }

        /// <summary>
        /// includeEcrituresAnalytiques defaults to false when this class is called, so analytic
        /// lines are requested only when the caller passes true.
        /// </summary>
        public WebServices100.Model.DataContract.Ecriture GetEcriture(int id, bool includeEcrituresAnalytiques = false)
        {
            return this.channel.GetEcriture(id, includeEcrituresAnalytiques);
        }

        /// <summary>
        /// A null periode and null orders, with page values of 0, are sent as they are; the proxy
        /// sets no period or order of its own.
        /// </summary>
        public System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture> GetEcrituresByCompteGeneral(string compteGeneral, WebServices100.Model.DataContract.Periode periode = null, System.Collections.Generic.List<WebServices100.Model.DataContract.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0, bool includeEcrituresAnalytiques = false)
        {
            return this.channel.GetEcrituresByCompteGeneral(compteGeneral, periode, orders, pageNumber, rowsPerPage, includeEcrituresAnalytiques);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture> GetEcrituresByJournal(string codeJournal, WebServices100.Model.DataContract.Periode periode = null, System.Collections.Generic.List<WebServices100.Model.DataContract.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0, bool includeEcrituresAnalytiques = false)
        {
            return this.channel.GetEcrituresByJournal(codeJournal, periode, orders, pageNumber, rowsPerPage, includeEcrituresAnalytiques);
        }

        /// <summary>
        /// Unlike the compte and journal variants, this method has no includeEcrituresAnalytiques
        /// flag, so only five arguments are forwarded.
        /// </summary>
        public System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture> GetEcrituresByTiers(string numeroTiers, WebServices100.Model.DataContract.Periode periode = null, System.Collections.Generic.List<WebServices100.Model.DataContract.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.channel.GetEcrituresByTiers(numeroTiers, periode, orders, pageNumber, rowsPerPage);
        }

        /// <summary>
        /// Takes a DateTime, while LastPiece takes the date as a string; both return the service's
        /// string unchanged.
        /// </summary>
        public string GetLastPiece(string codeJournal, System.DateTime date)
        {
            return this.channel.GetLastPiece(codeJournal, date);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.EcritureAnalytique> GetListAnalytique(int idEcriture)
        {
            return this.channel.GetListAnalytique(idEcriture);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.EcritureAnalytique> GetListAnalytiqueByPlan(int idEcriture, int idPlanAnalytique)
        {
            return this.channel.GetListAnalytiqueByPlan(idEcriture, idPlanAnalytique);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.EcritureAnalytique> GetListAnalytiqueBySection(int idPlanAnalytique, string section)
        {
            return this.channel.GetListAnalytiqueBySection(idPlanAnalytique, section);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture> GetListEcritures(WebServices100.Model.DataContract.Criteria criteria = null, System.Collections.Generic.List<WebServices100.Model.DataContract.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0, bool includeEcrituresAnalytiques = false)
        {
            return this.channel.GetListEcritures(criteria, orders, pageNumber, rowsPerPage, includeEcrituresAnalytiques);
        }

        /// <summary>
        /// Sends the whole list in one call and gets back one boolean for it, not one per line.
        /// </summary>
        public bool InsertAnalytiques(System.Collections.Generic.List<WebServices100.Model.DataContract.EcritureAnalytique> list, System.Nullable<System.Guid> guidCreateur = null)
        {
            return this.channel.InsertAnalytiques(list, guidCreateur);
        }

        /// <summary>
        /// Returns the list of entries the service sends back; the proxy does not match them to the
        /// input items.
        /// </summary>
        public System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture> InsertEcritures(System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture> list, System.Nullable<System.Guid> guidCreateur = null)
        {
            return this.channel.InsertEcritures(list, guidCreateur);
        }

        /// <summary>
        /// Each inner list is one piece. The nested list goes out in one call with a single
        /// guidCreateur, and the result has the same nested list type.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture>> InsertPieces(System.Collections.Generic.List<System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture>> pieceList, System.Nullable<System.Guid> guidCreateur = null)
        {
            return this.channel.InsertPieces(pieceList, guidCreateur);
        }

        /// <summary>
        /// Takes a single Ecriture but returns a list. useSageProcess defaults to true when this
        /// class is called, while a call through the interface uses the interface's own default.
        /// </summary>
        public System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture> InsertPiece(WebServices100.Model.DataContract.Ecriture ecriture, bool useSageProcess = true, System.Nullable<System.Guid> guidCreateur = null)
        {
            return this.channel.InsertPiece(ecriture, useSageProcess, guidCreateur);
        }

        public string LastPiece(string codeJournal, string date)
        {
            return this.channel.LastPiece(codeJournal, date);
        }

        /// <summary>
        /// The list goes out in one call, and one boolean comes back for all of it.
        /// </summary>
        public bool LettrerEcritures(System.Collections.Generic.List<WebServices100.Model.DataContract.Ecriture> list)
        {
            return this.channel.LettrerEcritures(list);
        }

        /// <summary>
        /// Keyed by the int entry id, whereas CompteGeneralService's UpdateInfosLibres keys by an
        /// account number string.
        /// </summary>
        public bool UpdateInfosLibres(int idEcriture, System.Collections.Generic.List<WebServices100.Model.DataContract.InfoLibre> infoLibreList)
        {
            return this.channel.UpdateInfosLibres(idEcriture, infoLibreList);
        }
    }
}
