/*
 * Exercises the pricing service over SOAP against one company data file seeded by TarifHost. It
 * covers customer, category, range and supplier prices, quantity and amount discount steps,
 * per-family customer discounts, the unit price of an order line and the faults sent back for bad
 * arguments. All tests of the class share that single host and data file, so a test that inserts
 * or updates rows deletes them again before it ends, and the read tests assume the seed as
 * written. Most expected values are traced from the seed, as the comments below show.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;
using Xunit;

namespace WebServices100.Tests
{
    /// <summary>
    /// Seeds three items, a two-level range for TSHIRT (colours 3 and 4, size 7), three customers
    /// in categories 1 and 2, two suppliers and the price, discount-step and family-discount
    /// tables. It opens only TarifService, with no token.
    /// </summary>
    public class TarifHost : TestHost
    {
        public TarifHost() : base("""
            {
              "ArticleStandard": [
                { "Reference": "CHAISE", "PrixVente": 100, "CodeFamille": "MOBILIER" }, { "Reference": "TABLE", "PrixVente": 250, "CodeFamille": "MOBILIER" },
                { "Reference": "VIS", "PrixVente": 0.5 } ],
              "ArticleGamme": [ { "Reference": "TSHIRT", "PrixVente": 20 } ],
              "GammeArticle": [
                { "Id": 3, "Intitule": "Rouge", "RefArticle": "TSHIRT", "NumeroGamme": 1 }, { "Id": 4, "Intitule": "Bleu", "RefArticle": "TSHIRT", "NumeroGamme": 1 },
                { "Id": 7, "Intitule": "M", "RefArticle": "TSHIRT", "NumeroGamme": 2 } ],
              "Client": [ { "NumeroTiers": "CLI01", "IdCategorieTarifaire": 1 }, { "NumeroTiers": "CLI02", "IdCategorieTarifaire": 2 }, { "NumeroTiers": "CLI03", "IdCategorieTarifaire": 1 } ],
              "Fournisseur": [ { "NumeroTiers": "F001" }, { "NumeroTiers": "F002" } ],
              "TarifArticle": [
                { "RefArticle": "CHAISE", "IdCategorieTarifaire": 1, "Prix": 90 }, { "RefArticle": "CHAISE", "IdCategorieTarifaire": 2, "TypePrix": 1, "Prix": 85 },
                { "RefArticle": "TABLE", "IdCategorieTarifaire": 1, "Prix": 240 }, { "RefArticle": "TSHIRT", "IdCategorieTarifaire": 1, "IdGamme1": 3, "IdGamme2": 7, "Prix": 18 } ],
              "TarifClient": [
                { "RefArticle": "CHAISE", "NumeroTiers": "CLI01", "Prix": 80 }, { "RefArticle": "CHAISE", "NumeroTiers": "CLI03", "Prix": 78 },
                { "RefArticle": "TSHIRT", "NumeroTiers": "CLI01", "IdGamme1": 3, "IdGamme2": 7, "Prix": 16 } ],
              "TarifFournisseur": [ { "RefArticle": "CHAISE", "NumeroTiers": "F001", "Prix": 50 }, { "RefArticle": "CHAISE", "NumeroTiers": "F002", "Prix": 55 }, { "RefArticle": "TABLE", "NumeroTiers": "F001", "Prix": 120 } ],
              "TarifRemise": [
                { "RefArticle": "CHAISE", "NumeroTiers": "CLI01", "BorneSuperieure": 10, "Remise": 0 }, { "RefArticle": "CHAISE", "NumeroTiers": "CLI01", "BorneSuperieure": 50, "Remise": 5 },
                { "RefArticle": "CHAISE", "NumeroTiers": "CLI01", "BorneSuperieure": 1000, "Remise": 10 },
                { "RefArticle": "CHAISE", "IdCategorieTarifaire": 2, "TypeTarification": 1, "BorneSuperieure": 1000, "Remise": 0 },
                { "RefArticle": "CHAISE", "IdCategorieTarifaire": 2, "TypeTarification": 1, "BorneSuperieure": 100000, "Remise": 3 },
                { "RefArticle": "TSHIRT", "IdCategorieTarifaire": 1, "IdGamme1": 3, "IdGamme2": 7, "BorneSuperieure": 100, "Remise": 2 } ],
              "RemiseFamilleClient": [ { "CodeFamille": "MOBILIER", "NumeroTiers": "CLI01", "Remise": 4 }, { "CodeFamille": "MOBILIER", "NumeroTiers": "CLI02", "Remise": 6 }, { "CodeFamille": "DECO", "NumeroTiers": "CLI01", "Remise": 2 } ]
            }
            """, null, "TarifService")
        {
        }
    }

    /// <summary>
    /// One TarifHost is built for the whole class and handed to every test through the constructor.
    /// </summary>
    public class TarifTests : IClassFixture<TarifHost>
    {
        private readonly TarifHost host;

        public TarifTests(TarifHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// Each test takes its own channel from the shared host.
        /// </summary>
        private ITarifService Tarifs()
        {
            return host.Channel<ITarifService>();
        }

        [Fact]
        public void Prices_OfAnItemForTwoCustomersAndACategory()
        {
            ITarifService tarifs = Tarifs();

            Assert.Equal(80m, tarifs.GetTarifClient("CHAISE", "CLI01").Prix);
            Assert.Equal(78m, tarifs.TarifClientsArticle("CHAISE", "CLI03").Prix);
            // CLI02 has no row in TarifClient, so the customer price is null rather than a fault.
            Assert.Null(tarifs.GetTarifClient("CHAISE", "CLI02"));
            TarifArticle categorie = tarifs.GetTarifArticle("CHAISE", 2);
            // The category 2 row was seeded with TypePrix 1, which comes back as TTC.
            Assert.Equal((85m, TypePrix.TTC), (categorie.Prix, categorie.TypePrix));
            Assert.Equal(90m, tarifs.TarifArticleByCategorie("CHAISE", "1").Prix);
            // Lists follow the seed order: the two CHAISE category rows, then CLI01's CHAISE and
            // TSHIRT customer prices.
            Assert.Equal(new short[] { 1, 2 }, tarifs.GetListTarifArticle("CHAISE").Select(o => o.IdCategorieTarifaire));
            Assert.Equal(new[] { "CHAISE", "TSHIRT" }, tarifs.GetListTarifClient("CLI01").Select(o => o.RefArticle));
        }

        [Fact]
        public void Prices_ListedByCategoryGivenAsTextAndPaged()
        {
            ITarifService tarifs = Tarifs();

            Assert.Equal(new[] { "CHAISE", "TABLE", "TSHIRT" }, tarifs.TarifArticlesCategorie("1").Select(o => o.RefArticle));
            // With (2, 1) the test expects TABLE, the second of the three category 1 rows, which
            // fits page 2 with one row per page.
            Assert.Equal(new[] { "TABLE" }, tarifs.TarifArticlesCategorie("1", 2, 1).Select(o => o.RefArticle));
            Assert.Equal(3, tarifs.TarifClients().Count);
            // Criteria travel as a CriteriaComparison; CHAISE has customer prices for CLI01 and
            // CLI03 only.
            Assert.Equal(new[] { "CLI01", "CLI03" }, tarifs.GetListTarifClients(new CriteriaComparison("RefArticle", ComparisonOperator.Equal, "CHAISE")).Select(o => o.NumeroTiers));
        }

        [Fact]
        public void Prices_OfRangesByIdAndByLabel()
        {
            ITarifService tarifs = Tarifs();

            // Range labels resolve through GammeArticle: Rouge is Id 3 at level 1 and M is Id 7,
            // so both calls land on the 18 row seeded for (3, 7), as do the customer calls on the
            // 16 row.
            Assert.Equal(18m, tarifs.GetTarifArticleGammeIntitule("TSHIRT", 1, "Rouge", "M").Prix);
            Assert.Equal(18m, tarifs.TarifArticlesGamme("TSHIRT", "1", "3", "7").Prix);
            Assert.Equal(16m, tarifs.TarifClientsGammeIntitule("TSHIRT", "CLI01", "Rouge", "M").Prix);
            Assert.Equal(16m, tarifs.TarifClientsGamme("TSHIRT", "CLI01", "3", 7).Prix);
            // Bleu is Id 4, and CLI01 has a price only for (3, 7), so nothing is found.
            Assert.Null(tarifs.GetTarifClientGammeIntitule("TSHIRT", "CLI01", "Bleu", "M"));
            Assert.Equal("CLI01", tarifs.TarifClientsArticleGamme("TSHIRT", 3, 7).Single().NumeroTiers);
            // A label absent from GammeArticle is a fault, not a null.
            Assert.Equal("La gamme [Vert] de l'article [TSHIRT] est introuvable.", Assert.Throws<FaultException>(() => tarifs.GetTarifArticleGammeIntitule("TSHIRT", 1, "Vert")).Message);
        }

        [Fact]
        public void SupplierPrices_ByArticleBySupplierAndBoth()
        {
            ITarifService tarifs = Tarifs();

            // GetTarifFournisseur takes the supplier first and the item second;
            // TarifFournisseursGamme takes them the other way round.
            Assert.Equal(50m, tarifs.GetTarifFournisseur("F001", "CHAISE").Prix);
            Assert.Equal(55m, tarifs.TarifFournisseursGamme("CHAISE", "F002").Prix);
            // An empty supplier number lists every supplier of the item; with no argument at all
            // TarifFournisseursByFournisseur returns all three seeded rows.
            Assert.Equal(new[] { "F001", "F002" }, tarifs.TarifFournisseursByArticleAndFournisseur("CHAISE", "").Select(o => o.NumeroTiers));
            Assert.Equal(120m, tarifs.TarifFournisseursByArticleAndFournisseur("TABLE", "F001").Single().Prix);
            Assert.Equal(new[] { "CHAISE", "TABLE" }, tarifs.TarifFournisseursByFournisseur("F001").Select(o => o.RefArticle));
            Assert.Equal(3, tarifs.TarifFournisseursByFournisseur().Count);
        }

        [Fact]
        public void Price_InsertedUpdatedAndDeleted()
        {
            ITarifService tarifs = Tarifs();

            // VIS has no customer price in the seed, so the first call inserts and the second, on
            // the same item and customer, updates; the Single below shows that no second row was
            // added.
            Assert.True(tarifs.InsertOrUpdateTarifClient(new TarifClient { RefArticle = "VIS", NumeroTiers = "CLI02", Prix = 0.4m }));
            Assert.Equal(0.4m, tarifs.GetTarifClient("VIS", "CLI02").Prix);
            Assert.True(tarifs.InsertOrUpdateTarifClient(new TarifClient { RefArticle = "VIS", NumeroTiers = "CLI02", Prix = 0.45m, TypePrix = TypePrix.TTC }));
            TarifClient updated = tarifs.GetListTarifClient("CLI02").Single();
            Assert.Equal((0.45m, TypePrix.TTC), (updated.Prix, updated.TypePrix));
            // Deletes go by key only; removing what was inserted keeps the shared data as seeded
            // for the other tests.
            Assert.True(tarifs.DeleteTarifClient(new TarifClient { RefArticle = "VIS", NumeroTiers = "CLI02" }));
            Assert.Null(tarifs.GetTarifClient("VIS", "CLI02"));

            Assert.True(tarifs.InsertOrUpdateTarifArticle(new TarifArticle { RefArticle = "VIS", IdCategorieTarifaire = 2, Prix = 0.3m }));
            Assert.Equal(0.3m, tarifs.GetTarifArticle("VIS", 2).Prix);
            Assert.True(tarifs.DeleteTarifArticle(new TarifArticle { RefArticle = "VIS", IdCategorieTarifaire = 2 }));
            Assert.Empty(tarifs.GetListTarifArticle("VIS"));
            // A second delete of the same key is a fault, not false.
            Assert.Equal("Le tarif de l'article [VIS] pour la catégorie [2] est introuvable.", Assert.Throws<FaultException>(() => tarifs.DeleteTarifArticle(new TarifArticle { RefArticle = "VIS", IdCategorieTarifaire = 2 })).Message);
        }

        [Fact]
        public void DiscountSteps_ByQuantityAndAmountForACustomerAndACategory()
        {
            ITarifService tarifs = Tarifs();

            // CLI01's CHAISE steps have upper bounds 10, 50 and 1000 with discounts 0, 5 and 10.
            // Quantity 20 falls in the step up to 50 (5), "2,5" in the first (0), and 2000 lies
            // past every bound (null).
            Assert.Equal(5m, tarifs.GetTarifRemiseSurQuantiteByClientAndRefArticle("CLI01", "CHAISE", "20").Remise);
            Assert.Equal(0m, tarifs.GetTarifRemiseSurQuantiteByClientAndRefArticle("CLI01", "CHAISE", "2,5").Remise);
            Assert.Null(tarifs.GetTarifRemiseSurQuantiteByClientAndRefArticle("CLI01", "CHAISE", "2000"));
            // The amount lookup gives null for CLI01, whose steps carry no TypeTarification.
            // Category 2's steps, seeded with TypeTarification 1, do answer it: 5000 lies past the
            // 1000 bound and within 100000, giving 3.
            Assert.Null(tarifs.GetTarifRemiseSurMontantByClientAndRefArticle("CLI01", "CHAISE", "20"));
            Assert.Equal(3m, tarifs.GetTarifRemiseSurMontantByCategorieTarifaireAndRefArticle("2", "CHAISE", "5000").Remise);
            // The range labels again resolve to (3, 7); quantity 10 is within the bound of 100 on
            // that row.
            Assert.Equal(2m, tarifs.GetTarifRemiseSurQuantiteByCategorieTarifaireAndRefArticleWithIntitulesGammes("1", "TSHIRT", "10", "Rouge", "M").Remise);
            Assert.Equal(new[] { 10m, 50m, 1000m }, tarifs.GetListTarifRemiseClient("CLI01", "CHAISE").Select(o => o.BorneSuperieure));
            Assert.Single(tarifs.GetListTarifRemiseCategorieTarifaireWithIntitulesGammes(1, "TSHIRT", "Rouge", "M"));
        }

        [Fact]
        public void FamilyDiscount_InsertedListedUpdatedAndDeleted()
        {
            ITarifService tarifs = Tarifs();

            // LUMINAIRE has no rows in the seed, so every row this test adds is its own, and it
            // deletes them all at the end. Left in place, CLI03's 7 would also match the Remise >
            // 5 criteria of the next test.
            RemiseFamilleClient inserted = tarifs.InsertRemiseFamilleClient(new RemiseFamilleClient { CodeFamille = "LUMINAIRE", NumeroTiers = "CLI03", Remise = 5 });
            Assert.Equal(5m, inserted.Remise);
            tarifs.InsertListRemiseFamilleClient(new List<RemiseFamilleClient> { new RemiseFamilleClient { CodeFamille = "LUMINAIRE", NumeroTiers = "CLI02", Remise = 1 } });
            // Rows come back in insertion order, CLI03 before CLI02.
            Assert.Equal(new[] { "CLI03", "CLI02" }, tarifs.GetListRemiseFamilleClientByCodeFamille("LUMINAIRE").Select(o => o.NumeroTiers));
            Assert.Equal(new[] { "LUMINAIRE" }, tarifs.GetListRemiseFamilleClientByNumeroClient("CLI03").Select(o => o.CodeFamille));

            // Update and UpdateList return the saved rows, which the read below confirms.
            Assert.Equal(7m, tarifs.UpdateRemiseFamilleClient(new RemiseFamilleClient { CodeFamille = "LUMINAIRE", NumeroTiers = "CLI03", Remise = 7 }).Remise);
            Assert.Equal(new[] { 1.5m }, tarifs.UpdateListRemiseFamilleClient(new List<RemiseFamilleClient> { new RemiseFamilleClient { CodeFamille = "LUMINAIRE", NumeroTiers = "CLI02", Remise = 1.5m } }).Select(o => o.Remise));
            Assert.Equal(7m, tarifs.GetRemiseFamilleClient("LUMINAIRE", "CLI03").Remise);

            Assert.True(tarifs.DeletRemiseFamilleClient("LUMINAIRE", "CLI03"));
            Assert.True(tarifs.DeletRemiseFamilleClient("LUMINAIRE", "CLI02"));
            Assert.Null(tarifs.GetRemiseFamilleClient("LUMINAIRE", "CLI03"));
        }

        [Fact]
        public void FamilyDiscount_ListedByCriteriaAndPaged_UnknownAndDuplicateKeysRefused()
        {
            ITarifService tarifs = Tarifs();

            // Of the seeded family discounts (4, 6 and 2), only CLI02's 6 is above 5.
            Assert.Equal(new[] { "CLI02" }, tarifs.GetListRemiseFamilleClient(new CriteriaComparison("Remise", ComparisonOperator.GreaterThan, 5)).Select(o => o.NumeroTiers));
            // The arguments (3, 1) give DECO, the third seeded row.
            Assert.Equal("DECO", tarifs.RemisesFamilleClient(3, 1).Single().CodeFamille);
            // MOBILIER for CLI01 is already seeded, so the insert is refused. DECO has no row for
            // CLI02 or CLI03, so the update and delete fail.
            Assert.Equal("La remise de la famille [MOBILIER] pour le client [CLI01] existe déjà.", Assert.Throws<FaultException>(() => tarifs.InsertRemiseFamilleClient(new RemiseFamilleClient { CodeFamille = "MOBILIER", NumeroTiers = "CLI01" })).Message);
            Assert.Equal("RemiseFamilleClient introuvable.", Assert.Throws<FaultException>(() => tarifs.UpdateRemiseFamilleClient(new RemiseFamilleClient { CodeFamille = "DECO", NumeroTiers = "CLI02" })).Message);
            Assert.Equal("La remise de la famille [DECO] pour le client [CLI03] est introuvable.", Assert.Throws<FaultException>(() => tarifs.DeletRemiseFamilleClient("DECO", "CLI03")).Message);
        }

        /// <summary>
        /// Builds a sale-order line for an item, third party and quantity; tests that need a
        /// purchase, a category or range ids set them on the result.
        /// </summary>
        private static PrixUnitaireLigneArticleParams Ligne(string reference, string numeroTiers, decimal quantite)
        {
            return new PrixUnitaireLigneArticleParams { ReferenceArticle = reference, NumeroTiers = numeroTiers, Quantite = quantite, TypeDocument = TypeDocument.BonDeCommandeVente };
        }

        [Fact]
        public void UnitPrice_CustomerPriceWithAndWithoutAQuantityDiscount()
        {
            ITarifService tarifs = Tarifs();

            // CLI01 has its own CHAISE price of 80, seeded with no TypePrix and read back as HT,
            // plus quantity steps. Quantity 20 lies in the step up to 50 (5) and quantity 5 in the
            // one up to 10 (0).
            PrixUnitaireLigneArticle avecRemise = tarifs.GetPrixUnitaireLigneArticle(Ligne("CHAISE", "CLI01", 20));
            PrixUnitaireLigneArticle sansRemise = tarifs.GetPrixUnitaireLigneArticle(Ligne("CHAISE", "CLI01", 5));
            PrixUnitaireLigneArticleParams achat = Ligne("CHAISE", "F001", 5);
            // On a purchase order the number is read as a supplier: F001's CHAISE price is 50.
            achat.TypeDocument = TypeDocument.BonDeCommandeAchat;

            Assert.Equal((80m, TypePrix.HT, 5m), (avecRemise.PrixUnitaire, avecRemise.TypePrix, avecRemise.Remise));
            Assert.Equal((80m, 0m), (sansRemise.PrixUnitaire, sansRemise.Remise));
            Assert.Equal(50m, tarifs.GetPrixUnitaireLigneArticle(achat).PrixUnitaire);
        }

        [Fact]
        public void UnitPrice_CategoryPriceWithTheCategorysAmountDiscount()
        {
            // CLI02 has no customer price, so its category 2 price applies (85 TTC). The
            // category's amount steps give 0 up to 1000 and 3 up to 100000, and 20 × 85 = 1700
            // lies in the second.
            PrixUnitaireLigneArticle prix = Tarifs().GetPrixUnitaireLigneArticle(Ligne("CHAISE", "CLI02", 20));

            Assert.Equal((85m, TypePrix.TTC, 3m), (prix.PrixUnitaire, prix.TypePrix, prix.Remise));
        }

        [Fact]
        public void UnitPrice_WithoutAScaleTakesTheFamilyDiscount_TheCategoryGivenWins()
        {
            ITarifService tarifs = Tarifs();

            // TABLE has no price for category 2 and no discount steps at all, so the sale price
            // 250 applies with CLI02's MOBILIER family discount of 6. Naming category 1 on the
            // line takes that category's 240, while the family discount stays.
            PrixUnitaireLigneArticle prixArticle = tarifs.GetPrixUnitaireLigneArticle(Ligne("TABLE", "CLI02", 1));
            PrixUnitaireLigneArticleParams categorie1 = Ligne("TABLE", "CLI02", 1);
            categorie1.IdCategorieTarifaire = 1;
            PrixUnitaireLigneArticle prixCategorie = tarifs.GetPrixUnitaireLigneArticle(categorie1);

            Assert.Equal((250m, 6m), (prixArticle.PrixUnitaire, prixArticle.Remise));
            Assert.Equal((240m, 6m), (prixCategorie.PrixUnitaire, prixCategorie.Remise));
        }

        [Fact]
        public void UnitPrice_OfARangeWithItsCategoryScale()
        {
            // CLI03 is in category 1 with no customer price on TSHIRT, so the category 1 row for
            // range (3, 7) gives 18, and its step up to 100 gives 2 for quantity 10.
            PrixUnitaireLigneArticleParams ligne = Ligne("TSHIRT", "CLI03", 10);
            ligne.IdGamme1 = 3;
            ligne.IdGamme2 = 7;

            PrixUnitaireLigneArticle prix = Tarifs().GetPrixUnitaireLigneArticle(ligne);

            Assert.Equal((18m, 2m), (prix.PrixUnitaire, prix.Remise));
        }

        [Fact]
        public void ArgumentChecksAndUnknownKeys()
        {
            ITarifService tarifs = Tarifs();

            // A blank string counts as missing, as does the empty one below.
            Assert.Equal("Le paramètre \"refArticle\" est obligatoire", Assert.Throws<FaultException>(() => tarifs.GetListTarifArticle(" ")).Message);
            Assert.Equal("Les paramètres \"refArticle\" et \"numeroTiers\" sont obligatoires", Assert.Throws<FaultException>(() => tarifs.GetTarifClient("CHAISE", "")).Message);
            Assert.Equal("Les paramètres \"numeroFournisseur\" et \"refArticle\" sont obligatoires", Assert.Throws<FaultException>(() => tarifs.GetListTarifFournisseurs("F001", " ")).Message);
            // 40000 does not fit the short that category ids are held in (at most 32767), so it is
            // reported as not valid rather than not found.
            Assert.Equal("Le paramètre \"cattarif\" n'est pas valide", Assert.Throws<FaultException>(() => tarifs.TarifArticleByCategorie("CHAISE", "40000")).Message);
            Assert.Equal("Le paramètre \"idCategorieTarifaire ou gamme1 ou gamme2\" n'est pas valide", Assert.Throws<FaultException>(() => tarifs.TarifArticlesGamme("TSHIRT", "1", "x")).Message);
            Assert.Equal("Le paramètre \"idGamme1 ou idGamme2 ou quantite\" n'est pas valide", Assert.Throws<FaultException>(() => tarifs.GetTarifRemiseSurQuantiteByClientAndRefArticle("CLI01", "CHAISE", "beaucoup")).Message);
            Assert.Equal("Le paramètre \"tarif\" est obligatoire", Assert.Throws<FaultException>(() => tarifs.InsertOrUpdateTarifClient(null)).Message);
            Assert.Equal("Le paramètre \"remiseFamilleClient\" est obligatoire", Assert.Throws<FaultException>(() => tarifs.InsertRemiseFamilleClient(null)).Message);
            // A null parameters object is checked too; only part of its message is asserted.
            Assert.Contains("parameters", Assert.Throws<FaultException>(() => tarifs.GetPrixUnitaireLigneArticle(null)).Message);
            // An unknown item or third party on a unit-price line is a fault, whereas
            // GetTarifArticle on an unknown item just gives null.
            Assert.Equal("L'article [BUREAU] est introuvable.", Assert.Throws<FaultException>(() => tarifs.GetPrixUnitaireLigneArticle(Ligne("BUREAU", "CLI01", 1))).Message);
            Assert.Equal("Le tiers [CLI99] est introuvable.", Assert.Throws<FaultException>(() => tarifs.GetPrixUnitaireLigneArticle(Ligne("CHAISE", "CLI99", 1))).Message);
            Assert.Null(tarifs.GetTarifArticle("INCONNU", 1));
        }
    }
}
