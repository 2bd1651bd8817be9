/*
 * Runs the article, stock and file services end to end against one ArticlesHost. The host is
 * seeded from JSON with raw-material articles VIS10 and ECROU, range article TSHIRT, and supplier,
 * packaging, nomenclature, catalogue, statistics, sales-unit, depot, location, stock and lot rows.
 * Article and file tests go through proxy classes, while stock tests open a typed channel on
 * IStockService. The host is an xUnit class fixture shared by every test, so inserted articles and
 * uploaded files persist across tests, whose order is not fixed. File tests also check the bytes
 * written under the host folder's Multimedia directory, and faults must carry the exact messages.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using WebServices100.Model.DataContract;
using WebServices100.Proxy;
using WebServices100.ServiceContracts.ServiceContract;
using Xunit;

namespace WebServices100.Tests
{
    /// <summary>
    /// Location ids repeat across depots (id 1 exists in depots 1 and 2), so a location is picked
    /// by depot and id together. ECROU has five lots, one of them with quantity 0, which the
    /// available-lot query skips.
    /// </summary>
    public class ArticlesHost : TestHost
    {
        public ArticlesHost() : base("""
            {
              "ArticleStandard": [ { "Reference": "VIS10", "Nature": 1, "TypeSuiviStock": 2 }, { "Reference": "ECROU", "Nature": 1, "TypeSuiviStock": 5 } ],
              "ArticleGamme": [ { "Reference": "TSHIRT", "Nature": 2, "TypeSuiviStock": 2 } ],
              "ArticleFournisseur": [ { "RefArticle": "CHAISE", "NumeroTiers": "F001", "TypeTarification": 1, "TypeRemise": 2 }, { "RefArticle": "CHAISE", "NumeroTiers": "F002" }, { "RefArticle": "TABLE", "NumeroTiers": "F001" } ],
              "Conditionnement": [ { "Id": 1 }, { "Id": 2 } ],
              "ConditionnementArticle": [ { "RefArticle": "CHAISE" }, { "RefArticle": "TABLE" } ],
              "EnumereConditionnement": [ { "IdConditionnement": 1, "RefArticle": "CHAISE" }, { "IdConditionnement": 2, "RefArticle": "CHAISE" }, { "IdConditionnement": 2, "RefArticle": "TABLE" } ],
              "NomenclatureArticle": [ { "RefArticle": "TABLE", "IdGamme1": 1 }, { "RefArticle": "TABLE", "IdGamme1": 1 }, { "RefArticle": "TABLE", "IdGamme1": 2 } ],
              "Catalogue": [ { "Id": 1 }, { "Id": 2, "IdParent": 1 }, { "Id": 3, "IdParent": 2 }, { "Id": 4 } ],
              "StatistiqueArticle": [ { "IdChamp": 1, "Valeurs": [ { "Intitule": "Nord" }, { "Intitule": "Sud" } ] }, { "IdChamp": 2 } ],
              "UniteVente": [ { "Id": 1, "Intitule": "Pièce" }, { "Id": 2, "Intitule": "Carton" } ],
              "Depot": [ { "Id": 1 }, { "Id": 2 } ],
              "Emplacement": [ { "Id": 1, "IdDepot": 1 }, { "Id": 2, "IdDepot": 1, "TypeEmplacement": 1, "ZoneEmplacement": 2 }, { "Id": 1, "IdDepot": 2 } ],
              "StockDepot": [
                { "RefArticle": "VIS10", "IdDepot": 1, "Quantite": 120, "IdEmplacementPrincipal": 2 }, { "RefArticle": "VIS10", "IdDepot": 2, "Quantite": 5 },
                { "RefArticle": "ECROU", "IdDepot": 1, "Quantite": 40 },
                { "RefArticle": "TSHIRT", "IdDepot": 1, "IdGamme1": 3, "IdGamme2": 7, "Quantite": 8 } ],
              "StockEmplacement": [ { "RefArticle": "VIS10", "IdDepot": 1, "IdEmplacement": 1, "Quantite": 20 }, { "RefArticle": "VIS10", "IdDepot": 1, "IdEmplacement": 2, "TypeEmplacement": 1, "Quantite": 100 } ],
              "LotSerie": [
                { "RefArticle": "ECROU", "IdDepot": 1, "Quantite": 10 }, { "RefArticle": "ECROU", "IdDepot": 1, "Quantite": 0 },
                { "RefArticle": "ECROU", "IdDepot": 1, "Quantite": 25 }, { "RefArticle": "ECROU", "IdDepot": 1, "Quantite": 5 }, { "RefArticle": "ECROU", "IdDepot": 2, "Quantite": 3 } ]
            }
            """, null, "ArticleService", "StockService", "FileService")
        {
        }
    }

    public class ArticlesTests : IClassFixture<ArticlesHost>
    {
        private readonly ArticlesHost host;

        public ArticlesTests(ArticlesHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// Copies a returned stream to its end into a byte array and disposes the stream whether or
        /// not the copy succeeds, so downloads can be compared byte for byte.
        /// </summary>
        private static byte[] Read(Stream stream)
        {
            using (stream)
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        /// <summary>
        /// Builds the path where the file service is expected to store an uploaded file; tests read
        /// or probe it directly to see what reached disk.
        /// </summary>
        private string MultimediaFile(string name)
        {
            return Path.Combine(host.Folder, "Multimedia", name);
        }

        [Fact]
        public void Article_EachKindInsertedAndReadBackWithSuppliersAndPackaging()
        {
            var articles = new ArticleService(host.Address);

            // Insert returns the stored article as its concrete type. FraisFixe1 carries a nested
            // value that must survive the round trip, while FraisFixe2, never set, reads back as
            // null.
            Article chaise = articles.Insert(new ArticleStandard
            {
                Reference = "CHAISE",
                Nature = TypeArticle.ProduitFini,
                TypeSuiviStock = TypeSuiviStock.Cmup,
                Criticite = CriticiteArticle.Forte,
                FraisFixe1 = new FraisFixe { Intitule = "Transport", Valeur1 = 12.5m, Type1 = TypeFrais.Montant },
            });
            articles.Insert(new ArticleGamme { Reference = "TABLE", TypeNomenclature = TypeNomenclature.Fabrication });

            Assert.IsType<ArticleStandard>(chaise);
            Assert.Equal(TypeArticle.ProduitFini, chaise.Nature);
            var table = Assert.IsType<ArticleGamme>(articles.GetArticle("TABLE"));
            Assert.Equal(TypeNomenclature.Fabrication, table.TypeNomenclature);
            var read = articles.ArticlesReference("CHAISE");
            Assert.Equal(CriticiteArticle.Forte, read.Criticite);
            Assert.Equal(("Transport", 12.5m, TypeFrais.Montant), (read.FraisFixe1.Intitule, read.FraisFixe1.Valeur1, read.FraisFixe1.Type1));
            Assert.Null(read.FraisFixe2);

            // CHAISE's supplier rows come from the seed, where TypeTarification 1 and TypeRemise 2
            // read as Quantite and Cascade.
            ArticleFournisseur fournisseur = articles.GetArticleFournisseur("CHAISE", "F001");
            Assert.Equal((TypeTarificationFournisseur.Quantite, TypeRemise.Cascade), (fournisseur.TypeTarification, fournisseur.TypeRemise));
            // Filtering on RefArticle CHAISE keeps F001 and F002 in seeded order and drops TABLE's
            // F001 row.
            Assert.Equal(new[] { "F001", "F002" }, articles.GetArticleFournisseurList(new CriteriaComparison("RefArticle", ComparisonOperator.Equal, "CHAISE")).Select(o => o.NumeroTiers));
            Assert.Single(articles.GetConditionnementArticleListByRefArticle("TABLE"));
            // Packaging ids 1 and 2 are both enumerated for CHAISE, while TABLE has one packaging
            // row.
            Assert.Equal(new[] { 1, 2 }, articles.GetEnumereConditionnementByRefArticle("CHAISE").Select(o => o.IdConditionnement));
        }

        [Fact]
        public void Article_UpdatedThenDeleted()
        {
            var articles = new ArticleService(host.Address);
            // TABOURET is inserted only here; Update replaces its stock tracking and returns the
            // stored value.
            articles.Insert(new ArticleStandard { Reference = "TABOURET", TypeSuiviStock = TypeSuiviStock.Fifo });

            Article updated = articles.Update(new ArticleStandard { Reference = "TABOURET", TypeSuiviStock = TypeSuiviStock.Lifo });

            Assert.Equal(TypeSuiviStock.Lifo, updated.TypeSuiviStock);
            // Delete returns true for an existing article; afterwards GetArticle gives null rather
            // than a fault.
            Assert.True(articles.Delete("TABOURET"));
            Assert.Null(articles.GetArticle("TABOURET"));
        }

        [Fact]
        public void Article_ListedByCriteriaCountedAndPaged()
        {
            var articles = new ArticleService(host.Address);
            // Nature MatierePremiere matches the seeded Nature 1 of VIS10 and ECROU. Ordering by
            // Reference puts ECROU first, although VIS10 is seeded first, and GetCount with the
            // same criteria must agree with the list.
            var nature = new CriteriaComparison("Nature", ComparisonOperator.Equal, TypeArticle.MatierePremiere);

            List<Article> list = articles.GetList(nature, new List<Order> { new Order("Reference", OrderType.Ascending) });

            Assert.Equal(new[] { "ECROU", "VIS10" }, list.Select(o => o.Reference));
            Assert.Equal(2, articles.GetCount(nature));
            // Articles(2, 1) must return exactly one article.
            Assert.Single(articles.Articles(2, 1));
        }

        [Fact]
        public void Catalogues_ComeWithTheirSubCatalogues()
        {
            var articles = new ArticleService(host.Address);

            // Catalogue 1 comes with its sub-catalogue tree loaded: 1 holds 2, which holds 3.
            Catalogue catalogue = articles.GetCatalogue(1);

            Assert.Equal(3, catalogue.SousCatalogues.Single().SousCatalogues.Single().Id);
            // The roots are the catalogues without IdParent, 1 and 4.
            Assert.Equal(new[] { 1, 4 }, articles.CataloguesRacines().Select(o => o.Id));
            // CatalogueParent("1") returns the catalogues whose IdParent is 1, so only 2, and not
            // 3 further down.
            Assert.Equal(2, articles.CatalogueParent("1").Single().Id);
            // The plain list is flat and holds all four catalogues, nested ones included.
            Assert.Equal(4, articles.GetCatalogueList().Count);
        }

        [Fact]
        public void Statistiques_ComeWithTheirValues()
        {
            var articles = new ArticleService(host.Address);

            Assert.Equal(new[] { "Nord", "Sud" }, articles.StatistiquesArticleById("1").Valeurs.Select(o => o.Intitule));
            // Field 2 is seeded without Valeurs, yet it must come back as an empty collection,
            // since Assert.Empty fails on null.
            Assert.Empty(articles.GetStatistiqueList().Single(o => o.IdChamp == 2).Valeurs);
        }

        [Fact]
        public void SalesUnitsNomenclatureAndPackaging_ReadByTheirKeys()
        {
            var articles = new ArticleService(host.Address);

            Assert.Equal("Carton", articles.GetUniteVenteById(2).Intitule);
            // The name lookup matches the seeded "Pièce" from "pièce", so it ignores case.
            Assert.Equal(1, articles.UnitesVenteName("pièce").Id);
            // Of TABLE's three nomenclature rows, the two with IdGamme1 1 match the "1" argument.
            Assert.Equal(2, articles.Nomenclatures("TABLE", "1", "0").Count);
            // Packaging 2 is enumerated for both CHAISE and TABLE, in seeded order.
            Assert.Equal(new[] { "CHAISE", "TABLE" }, articles.EnumereConditionnementByIdConditionnement("2").Select(o => o.RefArticle));
            Assert.Equal(2, articles.GetConditionnementList().Count);
        }

        [Fact]
        public void Article_ArgumentChecksAndUnknownReferences()
        {
            var articles = new ArticleService(host.Address);

            // A blank reference counts as missing and gives the "obligatoire" fault rather than an
            // empty result.
            Assert.Equal("Le paramètre \"reference\" est obligatoire", Assert.Throws<FaultException>(() => articles.GetArticle(" ")).Message);
            Assert.Equal("Les paramètres \"refArticle\" et \"numeroTiers\" sont obligatoires", Assert.Throws<FaultException>(() => articles.GetArticleFournisseur("CHAISE", "")).Message);
            Assert.Equal("Le paramètre \"article\" est obligatoire", Assert.Throws<FaultException>(() => articles.Insert(null)).Message);
            Assert.Equal("Le paramètre \"id\" n'est pas valide", Assert.Throws<FaultException>(() => articles.CatalogueById("un")).Message);
            Assert.Equal("Le paramètre \"idConditionnement\" n'est pas valide", Assert.Throws<FaultException>(() => articles.EnumereConditionnementByIdConditionnement("x")).Message);
            // An unknown reference reads as null, while Update and Delete fault; Update's message
            // names the concrete type ArticleStandard.
            Assert.Null(articles.GetArticle("INCONNU"));
            Assert.Equal("ArticleStandard introuvable.", Assert.Throws<FaultException>(() => articles.Update(new ArticleStandard { Reference = "INCONNU" })).Message);
            Assert.Equal("L'article INCONNU n'existe pas.", Assert.Throws<FaultException>(() => articles.Delete("INCONNU")).Message);
        }

        [Fact]
        public void Stock_ReadByDepotForTwoItems()
        {
            // Stock is reached through a typed channel on IStockService rather than a proxy class.
            IStockService stock = host.Channel<IStockService>();

            Assert.Equal(120m, stock.GetStockByRefArticle("VIS10", 1).Quantite);
            Assert.Equal(40m, stock.StockDepotArticle("ECROU", "1").Quantite);
            // The depot 1 filter returns VIS10 and ECROU in seeded order. TSHIRT's depot 1 row
            // carries range ids and is left out; GetListStockGamme serves it instead.
            Assert.Equal(new[] { "VIS10", "ECROU" }, stock.GetListStock(new CriteriaComparison("IdDepot", ComparisonOperator.Equal, 1)).Select(o => o.RefArticle));
            // ECROU has no stock row in depot 2, so the read gives null rather than a zero
            // quantity.
            Assert.Null(stock.GetStockByRefArticle("ECROU", 2));
        }

        [Fact]
        public void Stock_OfRangesAndByLocation()
        {
            IStockService stock = host.Channel<IStockService>();

            // Range stock is keyed by reference, depot and both range ids, all passed as strings
            // here; 3 and 7 match the seeded TSHIRT row.
            Assert.Equal(8m, stock.StockDepotGamme("TSHIRT", "1", "3", "7").Quantite);
            Assert.Equal("TSHIRT", stock.GetListStockGamme().Single().RefArticle);
            // VIS10's two locations in depot 1 come back in seeded order, 20 then 100.
            Assert.Equal(new[] { 20m, 100m }, stock.GetListStockEmplacement("VIS10", 1).Select(o => o.Quantite));
            // Location 2 has TypeEmplacement 1, which reads as Preparation.
            Assert.Equal(TypeEmplacement.Preparation, stock.StockEmplacementById("VIS10", "1", "2").TypeEmplacement);
        }

        [Fact]
        public void DepotsAndLocations_WithTheItemsDefaultLocation()
        {
            IStockService stock = host.Channel<IStockService>();

            Assert.Equal(2, stock.Depots().Count);
            Assert.Equal(2, stock.DepotsById("2").Id);
            // Depot 1 lists location ids 1 and 2 and omits depot 2's id 1.
            Assert.Equal(new[] { 1, 2 }, stock.EmplacementsDepot("1").Select(o => o.Id));
            // The default location comes from IdEmplacementPrincipal 2 on VIS10's depot 1 stock
            // row, and its ZoneEmplacement 2 reads as Moyenne.
            Emplacement defaut = stock.GetEmplacementParDefaut("VIS10", 1);
            Assert.Equal((2, ZoneEmplacement.Moyenne), (defaut.Id, defaut.ZoneEmplacement));
            // VIS10's depot 2 row has no IdEmplacementPrincipal, so there is no default location
            // and the result is null.
            Assert.Null(stock.EmplacementDefaut("VIS10", "2"));
        }

        [Fact]
        public void LotsSeries_AvailableAndCombinedToCoverAQuantity()
        {
            IStockService stock = host.Channel<IStockService>();

            // Available ECROU lots in depot 1 skip the lot of quantity 0 and the depot 2 lot, and
            // keep seeded order.
            Assert.Equal(new[] { 10m, 25m, 5m }, stock.GetListLotSerieDisponible("ECROU", 1).Select(o => o.Quantite));
            Assert.Equal(4, stock.LotSeriesArticle("ECROU").Count);
            // To cover 30, the expected lots are 10 and 25: in seeded order, 10 alone falls short
            // and 10 + 25 = 35 covers it, so no further lot is taken.
            Assert.Equal(new[] { 10m, 25m }, stock.GetCombinaisonLotSerie("ECROU", 1, 30m).Select(o => o.Quantite));
            // The quantity string "1,5" must be read as 1.5, so the first lot of 10 covers it;
            // read as 15, it would also take the lot of 25.
            Assert.Equal(new[] { 10m }, stock.CombinaisonLotSeries("ECROU", "1", "1,5").Select(o => o.Quantite));
            // The full lot list holds all five seeded rows, from both depots and including the
            // empty one.
            Assert.Equal(5, stock.GetListLotSerie().Count);
        }

        [Fact]
        public void Stock_ArgumentChecksAndUnknownKeys()
        {
            IStockService stock = host.Channel<IStockService>();

            Assert.Equal("Le paramètre \"refArticle\" est obligatoire", Assert.Throws<FaultException>(() => stock.GetStockByRefArticle(" ", 1)).Message);
            Assert.Equal("Le paramètre \"id\" n'est pas valide", Assert.Throws<FaultException>(() => stock.DepotsById("un")).Message);
            // StockEmplacements gives one message naming both the range id and the depot, here
            // with neither parsable; CombinaisonLotSeries does the same for depot and quantity.
            Assert.Equal("Le paramètre \"idGamme1 ou depot\" n'est pas valide", Assert.Throws<FaultException>(() => stock.StockEmplacements("VIS10", "x", "y")).Message);
            Assert.Equal("Le paramètre \"depot ou quantite\" n'est pas valide", Assert.Throws<FaultException>(() => stock.CombinaisonLotSeries("ECROU", "a", "b")).Message);
            // An unknown depot or article gives null rather than a fault.
            Assert.Null(stock.GetDepot(9));
            Assert.Null(stock.GetStockByRefArticle("INCONNU", 1));
        }

        [Fact]
        public void ArticleImage_UploadedDownloadedAndDeleted()
        {
            var files = new FileService(host.Address);
            // At 70,000 bytes, the image is above 64 KiB, and its repeating byte pattern makes a
            // truncated or shifted copy fail the comparison.
            byte[] image = Enumerable.Range(0, 70000).Select(o => (byte)(o * 7)).ToArray();

            // The name is sent wrapped in double quotes, yet the file lands as vis 10.png, so the
            // quotes are stripped and the space is kept.
            Assert.True(files.AddArticleImage("VIS10", "\"vis 10.png\"", image));

            Assert.Equal(image, File.ReadAllBytes(MultimediaFile("vis 10.png")));
            Assert.Equal(image, Read(files.PostArticleImage("VIS10")));
            var articles = new ArticleService(host.Address);
            // Updating the article with its own read-back value must keep the image link, as the
            // download that follows checks.
            articles.Update(articles.GetArticle("VIS10"));
            Assert.Equal(image, Read(files.GetArticleImage("VIS10")));
            // Deleting removes the file and the article's link, so a later download faults with no
            // file name to use.
            Assert.True(files.DeleteArticleImage("VIS10"));
            Assert.False(File.Exists(MultimediaFile("vis 10.png")));
            Assert.Contains("Aucun nom de fichier associé!", Assert.Throws<FaultException>(() => files.PostArticleImage("VIS10")).Message);

            string ecrase = Path.Combine(host.Folder, "ecrase.bin");
            File.WriteAllBytes(ecrase, image);
            // Uploading three bytes over the existing 70,000-byte file must leave exactly those
            // three bytes, so the file is replaced rather than overwritten in place.
            WebServices100.Core.Helpers.FileManager.Instance.Upload(new byte[] { 1, 2, 3 }, ecrase);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(ecrase));
        }

        [Fact]
        public void ArticleFile_UploadedListedDownloadedAndDeleted()
        {
            var files = new FileService(host.Address);
            byte[] notice = Enumerable.Range(0, 5000).Select(o => (byte)o).ToArray();

            Assert.True(files.AddArticleFichier("ECROU", "notice.pdf", notice, "Notice"));
            // A second upload of the same name for the same article keeps the first file and
            // stores the new one as notice1.pdf; the comment argument is optional.
            Assert.True(files.AddArticleFichier("ECROU", "notice.pdf", new byte[] { 1, 2, 3 }));

            List<FichierLieArticle> lies = files.GetFichiersLiesArticle("ECROU");
            // NomFichier holds the relative path with backslashes, listed in upload order.
            Assert.Equal(new[] { ".\\Multimedia\\notice.pdf", ".\\Multimedia\\notice1.pdf" }, lies.Select(o => o.NomFichier));
            Assert.Equal("Notice", files.GetFichierLieArticleById(lies[0].Id).Commentaire);
            Assert.Equal(notice, Read(files.GetArticleFichier(lies[0].Id)));
            // This list covers linked files of every article; the count of 2 holds only while no
            // other article file links exist in the shared host.
            Assert.Equal(2, files.GetAllFichiersLiesArticle(new List<Order> { new Order("NomFichier", OrderType.Descending) }).Count);
            // Deleting the first link removes notice.pdf only; notice1.pdf keeps its three bytes
            // and stays ECROU's sole link.
            Assert.True(files.DeleteArticleFichier(lies[0].Id));
            Assert.False(File.Exists(MultimediaFile("notice.pdf")));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(MultimediaFile("notice1.pdf")));
            Assert.Equal(lies[1].Id, files.GetFichiersLiesArticle("ECROU").Single().Id);
        }

        [Fact]
        public void DocumentFile_UploadedListedDownloadedAndDeleted()
        {
            var files = new FileService(host.Address);
            byte[] scan = Enumerable.Range(0, 3000).Select(o => (byte)(255 - o % 256)).ToArray();

            // Document files are keyed by document type and number, and the last argument becomes
            // the Intitule.
            Assert.True(files.AddDocumentFichier(TypeDocument.FactureVente, "FA0001", "scan.jpg", scan, "Scan"));

            // The string variant takes the enum member name of the document type.
            FichierLieDocument lie = files.FichiersLiesDocument("FactureVente", "FA0001").Single();
            Assert.Equal(("Scan", TypeDocument.FactureVente), (lie.Intitule, lie.TypeDocument));
            // The same number under another document type finds nothing.
            Assert.Empty(files.GetFichiersLiesDocument(TypeDocument.BonDeLivraisonVente, "FA0001"));
            Assert.Equal("FA0001", files.GetFichierLieDocumentById(lie.Id).NumeroDocument);
            Assert.Equal(scan, Read(files.GetDocumentFichier(lie.Id)));
            // Deleting removes both the stored file and the link, so the list for FactureVente and
            // FA0001 is empty again.
            Assert.True(files.DeleteDocumentFichier(lie.Id));
            Assert.False(File.Exists(MultimediaFile("scan.jpg")));
            Assert.Empty(files.GetFichiersLiesDocument(TypeDocument.FactureVente, "FA0001"));
        }

        [Fact]
        public void Files_ArgumentChecksAndUnknownReferences()
        {
            var files = new FileService(host.Address);

            // An empty byte array fails the combined check on reference, name and content.
            Assert.Equal("Le paramètre \"refArticle ou nomFichier ou fichier\" n'est pas valide", Assert.Throws<FaultException>(() => files.AddArticleImage("VIS10", "a.png", new byte[0])).Message);
            // The .txt name is refused as an image format, while the one-byte a.png upload for
            // INCONNU faults on the missing article instead.
            Assert.Equal("Le format de l'image n'est pas reconnu!", Assert.Throws<FaultException>(() => files.AddArticleImage("VIS10", "a.txt", new byte[] { 1 })).Message);
            Assert.Equal("L'article INCONNU n'existe pas.", Assert.Throws<FaultException>(() => files.AddArticleImage("INCONNU", "a.png", new byte[] { 1 })).Message);
            Assert.Equal("Le nom du fichier n'a pas d'extension", Assert.Throws<FaultException>(() => files.AddArticleFichier("VIS10", "notice", new byte[] { 1 })).Message);
            // Id 0 counts as missing. An unknown id faults, with different messages for article
            // and document files, whereas GetFichierLieArticleById returns null for the same id.
            Assert.Equal("Le paramètre \"id\" est obligatoire", Assert.Throws<FaultException>(() => files.GetArticleFichier(0)).Message);
            Assert.Equal("Le fichier ayant pour id 99 n'existe pas dans la base de données.", Assert.Throws<FaultException>(() => files.GetArticleFichier(99)).Message);
            Assert.Equal("Le fichier lié 99 n'existe pas!", Assert.Throws<FaultException>(() => files.GetDocumentFichier(99)).Message);
            // "Facture" is not a member name of the document type, so it faults instead of
            // matching FactureVente.
            Assert.Equal("Le paramètre \"typeDocument\" n'est pas valide", Assert.Throws<FaultException>(() => files.FichiersLiesDocument("Facture", "FA0001")).Message);
            // A blank document number counts as missing.
            Assert.Equal("Le paramètre \"numeroDocument\" est obligatoire", Assert.Throws<FaultException>(() => files.GetFichiersLiesDocument(TypeDocument.FactureVente, " ")).Message);
            Assert.Null(files.GetFichierLieArticleById(99));
        }
    }
}
