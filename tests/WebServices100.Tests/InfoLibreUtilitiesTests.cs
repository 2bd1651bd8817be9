/*
 * Checks the free-field definition service and the in-use checks of the utilities service against
 * a host seeded from JSON. InfoLibreUtilitiesHost seeds free-field definitions for the Tiers and
 * Document tables. It also seeds rows for customers, items, sales documents, stock, subscriptions,
 * staff and ledger entries, each placed to make one key referenced or to leave another
 * unreferenced. Tests share that host through xUnit's class fixture but only read from it, so
 * their order does not matter. Each in-use check is called through its typed Is…InUse method and
 * through its string-argument twin, and bad arguments come back as FaultException messages.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using WebServices100.Model.DataContract;
using WebServices100.Proxy;
using Xunit;

namespace WebServices100.Tests
{
    public class InfoLibreUtilitiesHost : TestHost
    {
        /// <summary>
        /// Seeded references: VIS (stock), ABO (subscription line), VENDU (document line); CL001
        /// (contact), CL002 (entry), CL003 (subscriptions), CL004 (sales documents only, no
        /// customer row); depots 1 and 3, collaborator 1, journal VTE, account 411000, tax TVA20,
        /// section ADM of plan 1.
        /// </summary>
        public InfoLibreUtilitiesHost() : base("""
            {
              "InfoLibreDefinition": [
                { "Table": "Tiers", "Name": "Secteur", "Type": 1, "Size": 35, "Intitules": [ "Industrie", "Commerce" ] },
                { "Table": "Tiers", "Name": "Chiffre", "Type": 2, "Size": 14, "EstCalculee": true },
                { "Table": "Document", "Name": "Chantier", "Type": 0, "Size": 69 },
                { "Table": "Document", "Name": "Priorite", "Type": 1, "Size": 35, "Intitules": [ "Haute", "Basse" ] }
              ],
              "Client": [
                { "NumeroTiers": "CL001", "Intitule": "Dupont SA", "IdCollaborateur": 1, "InfosLibres": [ { "Name": "Secteur", "Type": 1, "Size": 35, "Value": "Commerce" } ] },
                { "NumeroTiers": "CL002", "Intitule": "Martin SARL" },
                { "NumeroTiers": "CL003", "Intitule": "Lefèvre" }
              ],
              "ContactTiers": [ { "Id": 1, "NumeroTiers": "CL001", "Nom": "Dupont" } ],
              "ArticleStandard": [ { "Reference": "VIS", "CodeFamille": "QUINC" }, { "Reference": "CLOU", "CodeFamille": "QUINC" }, { "Reference": "ABO", "CodeFamille": "SERV" }, { "Reference": "VENDU" } ],
              "DocumentVente": [ { "TypeDocument": 6, "NumeroDocument": "FA001", "NumeroTiers": "CL004" }, { "TypeDocument": 6, "NumeroDocument": "FA002", "NumeroTiers": "CL004" } ],
              "LigneArticle": [ { "Id": 1, "TypeDocument": 6, "NumeroDocument": "FA001", "RefArticle": "VENDU", "IdDepot": 3 } ],
              "Reglement": [ { "Id": 1, "TypeDocument": 6, "NumeroDocument": "FA001", "Valeur": 10 } ],
              "StockDepot": [ { "RefArticle": "VIS", "IdDepot": 1, "Quantite": 10 } ],
              "AbonnementLigneArticle": [ { "Id": 1, "IdAbonnement": 1, "RefArticle": "ABO" } ],
              "Abonnement": [ { "Id": 1, "NumeroTiers": "CL003" }, { "Id": 2, "NumeroTiers": "CL003" } ],
              "AbonnementPeriode": [ { "Id": 1, "IdAbonnement": 1, "AbonnementEtatPeriodicite": 1 }, { "Id": 2, "IdAbonnement": 2, "AbonnementEtatPeriodicite": 0 } ],
              "Collaborateur": [ { "Id": 1, "Nom": "Leroy", "Prenom": "Marc" }, { "Id": 2, "Nom": "Leroy", "Prenom": "Julie" } ],
              "Ecriture": [ { "Id": 1, "CodeJournal": "VTE", "Date": "2024-03-15T00:00:00", "CompteGeneral": "411000", "NumeroTiers": "CL002", "CodeTaxe": "TVA20" } ],
              "EcritureAnalytique": [ { "IdEcriture": 1, "IdPlanAnalytique": 1, "Section": "ADM" } ]
            }
            """, null, "InfoLibreService", "UtilitiesService", "TiersService")
        {
        }
    }

    public class InfoLibreUtilitiesTests : IClassFixture<InfoLibreUtilitiesHost>
    {
        private readonly InfoLibreUtilitiesHost host;

        public InfoLibreUtilitiesTests(InfoLibreUtilitiesHost host)
        {
            this.host = host;
        }

        [Fact]
        public void InfoLibre_TitlesOfTiersAndDocument_AndTheValuesOfATiers()
        {
            var infosLibres = new InfoLibreService(host.Address);

            // The returned ListInfoLibre keeps seed order and is indexed by name without regard to
            // case, as "chiffre" shows. Seed type 2 reads back as Montant.
            ListInfoLibre tiers = infosLibres.GetInfosLibresTiers();
            Assert.Equal(new[] { "Secteur", "Chiffre" }, tiers.Select(o => o.Name));
            Assert.Equal(TypeInfoLibre.Montant, tiers["chiffre"].Type);
            Assert.True(tiers["Chiffre"].EstCalculee);
            // Both method names return the two Document definitions. No definitions are seeded for
            // document lines, so that list is empty.
            Assert.Equal(new[] { "Chantier", "Priorite" }, infosLibres.InfosLibresDocument().Select(o => o.Name));
            Assert.Equal(69, infosLibres.GetInfosLibresDocument()["Chantier"].Size);
            Assert.Empty(infosLibres.GetInfosLibresLigneDocument());

            // The customer's stored value is read through the tiers service and indexed by the
            // definition name.
            Assert.Equal("Commerce", new TiersService(host.Address).GetTiers("CL001").InfosLibres["Secteur"].Value);
        }

        [Fact]
        public void InfoLibre_LabelsOfATableField_UnknownFieldAndBlankName()
        {
            var infosLibres = new InfoLibreService(host.Address);

            // Labels of a list-type field come back in seed order, and the field name is matched
            // without regard to case.
            Assert.Equal(new List<string> { "Industrie", "Commerce" }, infosLibres.GetListIntituleInfoLibreTypeTableTiers("secteur"));
            Assert.Equal(new List<string> { "Haute", "Basse" }, infosLibres.InfoLibreTypeTableDocument("Priorite"));
            // Secteur is defined only for Tiers, so asking for it on the Article table faults with
            // the field name in the message.
            Assert.Equal("L'information libre [Secteur] est introuvable.", Assert.Throws<FaultException>(() => infosLibres.GetListIntituleInfoLibreTypeTableArticle("Secteur")).Message);
            Assert.Equal("Le paramètre \"nomInfoLibre\" est obligatoire", Assert.Throws<FaultException>(() => infosLibres.InfoLibreTypeTableTiers(" ")).Message);
        }

        [Fact]
        public void Utilities_ItemAndTiersInUseOrNot()
        {
            var utilities = new UtilitiesService(host.Address);

            // VIS is referenced by stock and ABO, given in lowercase, by a subscription line. CLOU
            // has a family but no stock, line or subscription, so it stays unused.
            Assert.True(utilities.IsArticleInUse("VIS"));
            Assert.True(utilities.ArticleInUse("abo"));
            Assert.False(utilities.IsArticleInUse("CLOU"));

            // CL001 has a contact, CL002 an entry and CL003 subscriptions; CL999 appears nowhere.
            Assert.True(utilities.IsTiersInUse("CL001"));
            Assert.True(utilities.TiersInUse("CL002"));
            Assert.True(utilities.IsTiersInUse("CL003"));
            Assert.False(utilities.IsTiersInUse("CL999"));
        }

        [Fact]
        public void Utilities_DocumentsAndTheirLinesAndPaymentsCount()
        {
            var utilities = new UtilitiesService(host.Address);

            // These keys are referenced only through sales documents: VENDU and depot 3 by the
            // FA001 line, CL004 by both invoices. FA001 has a line and a payment while FA002 has
            // neither; seed type 6 matches FactureVente.
            Assert.True(utilities.IsArticleInUse("VENDU"));
            Assert.True(utilities.IsTiersInUse("CL004"));
            Assert.True(utilities.IsDepotInUse(3));
            Assert.True(utilities.IsDocumentInUse(TypeDocument.FactureVente, "FA001"));
            Assert.False(utilities.IsDocumentInUse(TypeDocument.FactureVente, "FA002"));
        }

        [Fact]
        public void Utilities_LedgerChecksReadTheEntries()
        {
            var utilities = new UtilitiesService(host.Address);

            Assert.True(utilities.IsJournalInUse("VTE"));
            Assert.False(utilities.JournalInUse("ACH"));
            // The only entry is dated 15 March 2024 in VTE, so month 3 of 2024 is in use and month
            // 4 is not. Month and year may be passed as strings or ints.
            Assert.True(utilities.JournalSaisieInUse("VTE", "3", "2024"));
            Assert.False(utilities.IsJournalSaisieInUse("VTE", 4, 2024));
            Assert.True(utilities.IsCompteGeneralInUse("411000"));
            Assert.False(utilities.CompteGeneralInUse("401000"));
            // The analytic check needs both plan and section, since ADM is used in plan 1 only.
            Assert.True(utilities.CompteAnalytiqueInUse("1", "ADM"));
            Assert.False(utilities.IsCompteAnalytiqueInUse(2, "ADM"));
            Assert.True(utilities.TaxeInUse("TVA20"));
            Assert.False(utilities.IsTaxeInUse("TVA5"));
        }

        [Fact]
        public void Utilities_FamilyDepotStaffAndSubscriptionChecks()
        {
            var utilities = new UtilitiesService(host.Address);

            // QUINC is the family of VIS and CLOU; no item has BOIS.
            Assert.True(utilities.IsFamilleInUse("QUINC"));
            Assert.False(utilities.FamilleInUse("BOIS"));
            Assert.True(utilities.DepotInUse("1"));
            Assert.False(utilities.IsDepotInUse(2));
            // Both collaborators share a surname, so the first name decides: Id 1 is referenced by
            // customer CL001, and Id 2 is referenced nowhere.
            Assert.True(utilities.IsCollaborateurInUse("Leroy", "Marc"));
            Assert.False(utilities.CollaborateurInUse("Leroy", "Julie"));
            // Subscription 1 has an article line and a period with AbonnementEtatPeriodicite 1.
            // Subscription 2 has no line and a period with 0, and neither check finds it in use.
            Assert.True(utilities.AbonnementInUse("1"));
            Assert.False(utilities.IsAbonnementInUse(2));
            Assert.True(utilities.IsAbonnementEnteteInUse(1));
            Assert.False(utilities.AbonnementEnteteInUse("2"));
        }

        [Fact]
        public void Utilities_ArgumentChecks()
        {
            var utilities = new UtilitiesService(host.Address);

            Assert.Equal("Le paramètre \"refArticle\" est obligatoire", Assert.Throws<FaultException>(() => utilities.IsArticleInUse("")).Message);
            Assert.Equal("Le paramètre \"numeroTiers\" est obligatoire", Assert.Throws<FaultException>(() => utilities.TiersInUse(null)).Message);
            // A depot id that does not parse as a number is reported as missing.
            Assert.Equal("Le paramètre \"idDepot\" est obligatoire", Assert.Throws<FaultException>(() => utilities.DepotInUse("abc")).Message);
            // A month given as a word is refused.
            Assert.Equal("Le paramètre \"mois ou annee\" n'est pas valide", Assert.Throws<FaultException>(() => utilities.JournalSaisieInUse("VTE", "mars", "2024")).Message);
            Assert.Equal("Le paramètre \"numCompteAnalytique\" est obligatoire", Assert.Throws<FaultException>(() => utilities.CompteAnalytiqueInUse("1", " ")).Message);
            // A type name that is no TypeDocument value is reported as missing.
            Assert.Equal("Le paramètre \"typeDocument\" est obligatoire", Assert.Throws<FaultException>(() => utilities.DocumentInUse("Inconnu", "DE0001")).Message);
            Assert.Equal("Le paramètre \"numeroDocument\" est obligatoire", Assert.Throws<FaultException>(() => utilities.IsDocumentInUse(TypeDocument.DevisVente, "")).Message);
        }
    }
}
