/*
 * Tests the read-only list services of the commercial part against an in-process host seeded from
 * JSON. GecomaesListsHost seeds the data and names the services to expose. xUnit builds that host
 * once and shares it with every test in GecomaesListsTests. Each test reaches a service through a
 * proxy class built on host.Address or through a typed channel from host.Channel. The tests check
 * listings, lookups by id, by text key and by name, and the FaultException messages returned for
 * blank, zero or unparsable arguments. A second fixture seeds a database without the commercial
 * part, so the installed flag can also be seen as false.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using WebServices100.Model.DataContract;
using WebServices100.Proxy;
using WebServices100.ServiceContracts.ServiceContract;
using Xunit;

namespace WebServices100.Tests
{
    public class GecomaesListsHost : TestHost
    {
        /// <summary>
        /// The JSON maps each table name to its seeded rows, and the trailing strings name the
        /// services the host exposes. Rows leave out fields they do not need, so the second
        /// ModeExpedition, the second Calendrier and several souches get default values, which
        /// later asserts rely on. Famille rows are deliberately not in code order (MEUBLE, ZTOTAL,
        /// CHAISE), so unordered and ordered results differ.
        /// </summary>
        public GecomaesListsHost() : base("""
            {
              "DatabaseStructure": [ { "GescomInstalled": true } ],
              "CategorieComptableAchat": [ { "Id": 1, "Intitule": "Achats France" }, { "Id": 2, "Intitule": "Achats import" } ],
              "CategorieComptableVente": [ { "Id": 1, "Intitule": "Ventes France" }, { "Id": 2, "Intitule": "Ventes export" } ],
              "CategorieComptableStock": [ { "Id": 1, "Intitule": "Stock national" }, { "Id": 2, "Intitule": "Stock export" }, { "Id": 3, "Intitule": "Stock consigné" } ],
              "CategorieTarifaire": [ { "Id": 1, "Intitule": "Détaillants" }, { "Id": 2, "Intitule": "Grossistes" } ],
              "ConditionLivraison": [ { "Id": 1, "Intitule": "Départ usine" }, { "Id": 2, "Intitule": "Franco domicile" } ],
              "ModeExpedition": [
                { "Id": 1, "Intitule": "Transporteur", "EstTypeLigneFrais": true, "TypeFranco": 1, "TypeFrais": 2, "TypeCalcul": 1 },
                { "Id": 2, "Intitule": "Enlèvement" } ],
              "SoucheAchat": [ { "Id": 1, "Intitule": "Achats", "EstValide": true, "CodeJournal": "ACH" }, { "Id": 2, "Intitule": "Achats import", "CodeJournal": "ACI" } ],
              "SoucheVente": [ { "Id": 1, "Intitule": "Ventes", "EstValide": true, "CodeJournal": "VTE", "CodeJournalSituation": "SIT" }, { "Id": 2, "Intitule": "Ventes comptoir" } ],
              "SoucheInterne": [ { "Id": 1, "Intitule": "Interne", "EstValide": true }, { "Id": 2, "Intitule": "Interne atelier" } ],
              "Famille": [
                { "Code": "MEUBLE", "Intitule": "Meubles", "TypeFamille": 0 },
                { "Code": "ZTOTAL", "Intitule": "Total mobilier", "TypeFamille": 1 },
                { "Code": "CHAISE", "Intitule": "Chaises", "TypeFamille": 0 } ],
              "Gamme": [ { "Id": 1, "Intitule": "Couleur" }, { "Id": 2, "Intitule": "Taille" } ],
              "GammeArticle": [
                { "Id": 1, "Intitule": "Rouge", "RefArticle": "CHAISE01", "NumeroGamme": 1 },
                { "Id": 2, "Intitule": "Bleu", "RefArticle": "CHAISE01", "NumeroGamme": 1 },
                { "Id": 3, "Intitule": "M", "RefArticle": "CHAISE01", "NumeroGamme": 2 },
                { "Id": 4, "Intitule": "Vert", "RefArticle": "TABLE01", "NumeroGamme": 1 } ],
              "CombinaisonGammeArticle": [
                { "RefArticle": "CHAISE01", "IdGamme1": 1, "IdGamme2": 3 },
                { "RefArticle": "CHAISE01", "IdGamme1": 2, "IdGamme2": 3 },
                { "RefArticle": "TABLE01", "IdGamme1": 4 } ],
              "Calendrier": [
                { "Id": 1, "Intitule": "Standard", "PremierJourSemaine": 0, "PremiereSemaineAnnee": 1,
                  "JoursOuvres": { "Lundi": true, "Mardi": true, "Mercredi": true, "Jeudi": true, "Vendredi": true },
                  "JoursLivraison": { "Mardi": true, "Jeudi": true } },
                { "Id": 2, "Intitule": "Saison", "PremierJourSemaine": 6 } ]
            }
            """, null, "CalendrierService", "CategorieComptableService", "CategorieTarifaireService", "ConditionLivraisonService", "DatabaseStructureService", "FamilleService", "GammeService", "ModeExpeditionService", "SoucheService")
        {
        }
    }

    /// <summary>
    /// Each test only calls read methods on the shared host, so the order in which xUnit runs them
    /// does not change the seeded data they see.
    /// </summary>
    public class GecomaesListsTests : IClassFixture<GecomaesListsHost>
    {
        private readonly GecomaesListsHost host;

        public GecomaesListsTests(GecomaesListsHost host)
        {
            this.host = host;
        }

        [Fact]
        public void CategorieComptable_EachScopeListedAndLookedUp()
        {
            var categories = new CategorieComptableService(host.Address);

            // Each accounting scope (achat, vente, stock) is a separate list, and lists come back
            // in seed order.
            Assert.Equal(new[] { "Achats France", "Achats import" }, categories.GetListAchat().Select(o => o.Intitule));
            Assert.Equal(2, categories.CategoriesComptableVente().Count);
            Assert.Equal(3, categories.GetListStock().Count);
            Assert.Equal("Achats import", categories.GetByIndiceAchat(2).Intitule);
            // The name lookup ignores case: "ventes export" finds the row seeded as "Ventes
            // export", id 2.
            Assert.Equal(2, categories.CategoriesComptableVenteName("ventes export").Id);
            // The Indice overloads that take a string parse the key first; "3" becomes id 3, the
            // third stock category.
            Assert.Equal("Stock consigné", categories.CategoriesComptableStockIndice("3").Intitule);
            Assert.Equal(1, categories.GetByNameStock("Stock national").Id);
        }

        [Fact]
        public void CategorieComptable_ScopesAreSeparateLists()
        {
            var categories = new CategorieComptableService(host.Address);

            // A vente name queried in the achat scope gives null rather than a fault, which shows
            // that lookups stay inside one scope.
            Assert.Null(categories.GetByNameAchat("Ventes France"));
            Assert.Null(categories.GetByIndiceVente(3));
        }

        [Fact]
        public void CategorieTarifaire_ListedAndLookedUp()
        {
            var categories = new CategorieTarifaireService(host.Address);

            Assert.Equal(new[] { "Détaillants", "Grossistes" }, categories.CategorieTarifaires().Select(o => o.Intitule));
            Assert.Equal("Grossistes", categories.CategorieTarifairesIndice("2").Intitule);
            Assert.Equal(1, categories.GetByName("Détaillants").Id);
            // Unknown ids and names give null rather than a fault; faults are kept for bad
            // arguments.
            Assert.Null(categories.GetByIndice(5));
            Assert.Null(categories.CategorieTarifairesName("Export"));
        }

        [Fact]
        public void ConditionLivraison_ListedAndLookedUp()
        {
            var conditions = new ConditionLivraisonService(host.Address);

            Assert.Equal(2, conditions.ConditionsLivraison().Count);
            Assert.Equal("Franco domicile", conditions.GetByIndice(2).Intitule);
            Assert.Equal(1, conditions.ConditionsLivraisonName("Départ usine").Id);
            Assert.Null(conditions.ConditionsLivraisonIndice("7"));
            Assert.Null(conditions.GetByName("Rendu frontière"));
        }

        [Fact]
        public void ModeExpedition_CarriesItsFreightSettings()
        {
            var modes = new ModeExpeditionService(host.Address);

            ModeExpedition transporteur = modes.GetByName("Transporteur");

            Assert.True(transporteur.EstTypeLigneFrais);
            // The seeded integers come back as enum members: TypeFranco 1 is Montant, TypeFrais 2
            // is Poids and TypeCalcul 1 is TTC.
            Assert.Equal(TypeFrancoModeExpedition.Montant, transporteur.TypeFranco);
            Assert.Equal(TypeFraisModeExpedition.Poids, transporteur.TypeFrais);
            Assert.Equal(TypePrix.TTC, transporteur.TypeCalcul);
            Assert.Equal("Enlèvement", modes.ModesExpeditionIndice("2").Intitule);
            Assert.Equal(2, modes.GetList().Count);
            Assert.Null(modes.GetByIndice(3));
            Assert.Null(modes.ModesExpeditionName("Coursier"));
        }

        [Fact]
        public void Souche_EachScopeListedAndLookedUp()
        {
            // Souche has no proxy class here, so the test calls the service contract through a
            // typed channel from the host.
            ISoucheService souches = host.Channel<ISoucheService>();

            Assert.Equal("ACI", souches.GetSoucheAchatByIndice(2).CodeJournal);
            // "achats" matches the row seeded as "Achats" (id 1) and not "Achats import", so the
            // name match is exact apart from case.
            Assert.Equal(1, souches.GetSoucheAchatByName("achats").Id);
            Assert.Equal(2, souches.GetSoucheAchatList().Count);
            // CodeJournalSituation is seeded only on the first vente souche, so it is read through
            // a name lookup on that row.
            Assert.Equal("SIT", souches.GetSoucheVenteByName("Ventes").CodeJournalSituation);
            Assert.Equal("Ventes comptoir", souches.GetSoucheVenteByIndice(2).Intitule);
            Assert.Equal(new[] { 1, 2 }, souches.GetSoucheVenteList().Select(o => o.Id));
            Assert.True(souches.GetSoucheInterneByIndice(1).EstValide);
            Assert.Equal(2, souches.GetSoucheInterneByName("Interne atelier").Id);
            Assert.Equal(2, souches.GetSoucheInterneList().Count);
            Assert.Null(souches.GetSoucheAchatByIndice(9));
            Assert.Null(souches.GetSoucheVenteByName("Ventes web"));
        }

        [Fact]
        public void Famille_ReadByCodeAndListed()
        {
            var familles = new FamilleService(host.Address);

            // Famille codes are matched without regard to case: "meuble" finds MEUBLE.
            Famille meubles = familles.GetFamille("meuble");

            Assert.Equal("Meubles", meubles.Intitule);
            // TypeFamille 1 in the seed is read back as TypeFamille.Total.
            Assert.Equal(TypeFamille.Total, familles.FamillesCode("ZTOTAL").TypeFamille);
            Assert.Equal(3, familles.Familles().Count);
            Assert.Null(familles.GetFamille("TABLE"));
        }

        [Fact]
        public void Famille_ListedByTypeWithOrderAndPage()
        {
            var familles = new FamilleService(host.Address);

            // FamillesType takes the enum name as text; only ZTOTAL has type 1 (Total).
            Assert.Equal(new[] { "ZTOTAL" }, familles.FamillesType("Total").Select(o => o.Code));
            // With an ascending Code order the two Detail families come back as CHAISE, MEUBLE,
            // the reverse of their seed order.
            Assert.Equal(new[] { "CHAISE", "MEUBLE" }, familles.GetByType(TypeFamille.Detail, new List<Order> { new Order("Code", OrderType.Ascending) }).Select(o => o.Code));
            // Without an order, page 1 of size 1 keeps seed order and returns MEUBLE, the first
            // Detail row.
            Assert.Equal(new[] { "MEUBLE" }, familles.GetByType(TypeFamille.Detail, null, 1, 1).Select(o => o.Code));
            // Like uses SQL-style % wildcards: "Chai%" matches only the Intitule "Chaises".
            Assert.Equal(new[] { "CHAISE" }, familles.GetList(new CriteriaComparison("Intitule", ComparisonOperator.Like, "Chai%")).Select(o => o.Code));
            // All three families in seed order (MEUBLE, ZTOTAL, CHAISE), taken two per page; page
            // 2 holds only CHAISE.
            Assert.Equal(new[] { "CHAISE" }, familles.Familles(2, 2).Select(o => o.Code));
        }

        [Fact]
        public void Gamme_RangesOfAnArticleAndTheirCombinations()
        {
            IGammeService gammes = host.Channel<IGammeService>();

            Assert.Equal(new[] { "Couleur", "Taille" }, gammes.Gammes().Select(o => o.Intitule));
            // Gamme1 values of an article are its GammeArticle rows with NumeroGamme 1: Rouge and
            // Bleu for CHAISE01, while TABLE01's Vert is left out.
            Assert.Equal(new[] { "Rouge", "Bleu" }, gammes.GetListGamme1ByRefArticle("CHAISE01").Select(o => o.Intitule));
            // Gamme2 picks the NumeroGamme 2 rows; CHAISE01 has only M, id 3.
            Assert.Equal(new[] { 3 }, gammes.Gammes2("CHAISE01").Select(o => o.Id));
            // TABLE01 has no second range, so the result is an empty list and not null.
            Assert.Empty(gammes.GetListGamme2ByRefArticle("TABLE01"));
            Assert.Equal(new[] { 1, 2 }, gammes.GetCombinaisonGammeListByRefArticle("CHAISE01").Select(o => o.IdGamme1));
            // The criteria filter works on any column: IdGamme1 equal to 4 matches only the
            // TABLE01 combination.
            Assert.Equal(new[] { "TABLE01" }, gammes.GetCombinaisonGammeList(new CriteriaComparison("IdGamme1", ComparisonOperator.Equal, 4)).Select(o => o.RefArticle));
            Assert.Equal(3, gammes.CombinaisonsGamme().Count);
        }

        [Fact]
        public void Calendrier_ReadByIdWithItsDays()
        {
            var calendriers = new CalendrierService(host.Address);

            Calendrier standard = calendriers.GetCalendrier(1);

            Assert.Equal("Standard", standard.Intitule);
            // PremiereSemaineAnnee 1 in the seed reads back as PremiereSemaineQuatreJours.
            Assert.Equal(PremiereSemaineAnnee.PremiereSemaineQuatreJours, standard.PremiereSemaineAnnee);
            Assert.True(standard.JoursOuvres.Vendredi);
            // Days left out of the seeded JoursOuvres object read as false.
            Assert.False(standard.JoursOuvres.Samedi);
            Assert.True(standard.JoursLivraison.Jeudi);
            // JoursCommande is not seeded at all, so it comes back null and not as an all-false
            // set of days.
            Assert.Null(standard.JoursCommande);
            // Get takes the id as text; calendar 2 was seeded with PremierJourSemaine 6, which
            // reads as Dimanche.
            Assert.Equal(PremierJourSemaine.Dimanche, calendriers.Get("2").PremierJourSemaine);
            Assert.Null(calendriers.GetCalendrier(3));
        }

        [Fact]
        public void Calendrier_Listed()
        {
            var calendriers = new CalendrierService(host.Address);

            Assert.Equal(new[] { "Standard", "Saison" }, calendriers.Calendriers().Select(o => o.Intitule));
            // The enum is passed to the criteria as its int value, the same form in which it is
            // seeded.
            Assert.Equal(new[] { 2 }, calendriers.GetList(new CriteriaComparison("PremierJourSemaine", ComparisonOperator.Equal, (int)PremierJourSemaine.Dimanche)).Select(o => o.Id));
            // A null criteria with a descending Id order returns every calendar, reversed from
            // seed order.
            Assert.Equal(new[] { 2, 1 }, calendriers.GetList(null, new List<Order> { new Order("Id", OrderType.Descending) }).Select(o => o.Id));
        }

        [Fact]
        public void DatabaseStructure_CompanyWithTheCommercialPart()
        {
            Assert.True(new DatabaseStructureService(host.Address).HaveGescomInstalled());
        }

        [Fact]
        public void BlankNames_RefusedExceptForDeliveryConditions()
        {
            // A whitespace-only name is refused like an empty or null one, and the fault message
            // names the parameter.
            Assert.Equal("Le paramètre \"name\" est obligatoire", Assert.Throws<FaultException>(() => new CategorieComptableService(host.Address).GetByNameVente(" ")).Message);
            Assert.Equal("Le paramètre \"name\" est obligatoire", Assert.Throws<FaultException>(() => new CategorieTarifaireService(host.Address).GetByName("")).Message);
            Assert.Equal("Le paramètre \"name\" est obligatoire", Assert.Throws<FaultException>(() => new ModeExpeditionService(host.Address).ModesExpeditionName(null)).Message);
            // Souche lookups name their parameter nomSouche, so the message differs from the other
            // services.
            Assert.Equal("Le paramètre \"nomSouche\" est obligatoire", Assert.Throws<FaultException>(() => host.Channel<ISoucheService>().GetSoucheInterneByName(" ")).Message);
            Assert.Equal("Le paramètre \"code\" est obligatoire", Assert.Throws<FaultException>(() => new FamilleService(host.Address).FamillesCode("")).Message);
            Assert.Equal("Le paramètre \"refArticle\" est obligatoire", Assert.Throws<FaultException>(() => host.Channel<IGammeService>().Gammes1(" ")).Message);
            Assert.Equal("Le paramètre \"refArticle\" est obligatoire", Assert.Throws<FaultException>(() => host.Channel<IGammeService>().GetCombinaisonGammeListByRefArticle(null)).Message);
            // ConditionLivraison does not reject a blank name; it returns null as for any unknown
            // name.
            Assert.Null(new ConditionLivraisonService(host.Address).GetByName(" "));
        }

        [Fact]
        public void TextKeys_MustParse()
        {
            // A key must parse in full: the numeric "40000" is refused here, like "abc", the
            // decimal "12.5" and the empty string.
            Assert.Equal("Le paramètre \"indice\" n'est pas valide", Assert.Throws<FaultException>(() => new CategorieComptableService(host.Address).CategoriesComptableAchatIndice("40000")).Message);
            Assert.Equal("Le paramètre \"indice\" n'est pas valide", Assert.Throws<FaultException>(() => new CategorieTarifaireService(host.Address).CategorieTarifairesIndice("abc")).Message);
            Assert.Equal("Le paramètre \"indice\" n'est pas valide", Assert.Throws<FaultException>(() => new ConditionLivraisonService(host.Address).ConditionsLivraisonIndice("12.5")).Message);
            Assert.Equal("Le paramètre \"indice\" n'est pas valide", Assert.Throws<FaultException>(() => new ModeExpeditionService(host.Address).ModesExpeditionIndice("")).Message);
            // The type text must match the enum name in case: "Total" works, but "total" is
            // refused.
            Assert.Equal("Le paramètre \"typeFamille\" n'est pas valide", Assert.Throws<FaultException>(() => new FamilleService(host.Address).FamillesType("total")).Message);
            Assert.Equal("Le paramètre \"idCalendrier\" n'est pas valide", Assert.Throws<FaultException>(() => new CalendrierService(host.Address).Get("un")).Message);
        }

        [Fact]
        public void ZeroIds_Refused()
        {
            // An id of 0 is treated as missing and faults, whereas an unknown positive id such as
            // 9 returns null.
            Assert.Equal("Le paramètre \"id\" est obligatoire", Assert.Throws<FaultException>(() => host.Channel<ISoucheService>().GetSoucheVenteByIndice(0)).Message);
            Assert.Equal("Le paramètre \"idCalendrier\" est obligatoire", Assert.Throws<FaultException>(() => new CalendrierService(host.Address).GetCalendrier(0)).Message);
        }
    }

    /// <summary>
    /// Needs its own fixture because the shared host seeds GescomInstalled as true, and a class
    /// fixture cannot be reseeded per test.
    /// </summary>
    public class DatabaseStructureTests : IClassFixture<DatabaseStructureTests.NoGescomHost>
    {
        public class NoGescomHost : TestHost
        {
            /// <summary>
            /// Seeds only the DatabaseStructure row and exposes only the service that reads it.
            /// </summary>
            public NoGescomHost() : base("""{ "DatabaseStructure": [ { "GescomInstalled": false } ] }""", null, "DatabaseStructureService")
            {
            }
        }

        private readonly NoGescomHost host;

        public DatabaseStructureTests(NoGescomHost host)
        {
            this.host = host;
        }

        [Fact]
        public void CompanyWithoutTheCommercialPart()
        {
            Assert.False(new DatabaseStructureService(host.Address).HaveGescomInstalled());
        }
    }
}
