/*
 * Exercises DocumentService end to end. It covers inserting, numbering, reading, listing and
 * deleting headers of the sales, purchase, stock and internal domains, together with their lines,
 * payments, payment conditions, shipping settings and free fields. The seed gives articles with
 * sale prices, a supplier price, and two sales souches, of which only the second is valid. It also
 * gives existing documents and one purchase line, and most expected amounts below are worked out
 * from it. All tests share one DocumentHost, so counts over the whole store are checked with lower
 * bounds. Errors raised by the service reach the proxy as FaultException carrying their message
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using WebServices100.Model.DataContract;
using Xunit;
using DocumentService = WebServices100.Proxy.DocumentService;

namespace WebServices100.Tests
{
    /// <summary>
    /// Souche 1 is not valid, so numbering uses the next counters of souche 2.
    /// </summary>
    public class DocumentHost : TestHost
    {
        public DocumentHost() : base("""
            {
              "ArticleStandard": [
                { "Reference": "ART1", "Designation": "Chaise", "PrixVente": 25.5 },
                { "Reference": "ART2", "Designation": "Table", "PrixVente": 100 }
              ],
              "SoucheVente": [
                { "Id": 1, "Intitule": "Ventes comptoir", "EstValide": false, "NumerosSuivants": { "FactureVente": "FX00001" } },
                { "Id": 2, "Intitule": "Ventes", "EstValide": true, "NumerosSuivants": { "FactureVente": "FA00012", "DevisVente": "DE00001", "BonDeLivraisonVente": "BL00001" } }
              ],
              "DocumentVente": [
                { "NumeroDocument": "FA00001", "TypeDocument": 6, "NumeroTiers": "CLI001", "Date": "2024-01-10T00:00:00" },
                { "NumeroDocument": "FA00002", "TypeDocument": 6, "NumeroTiers": "CLI001", "Date": "2024-01-11T00:00:00" },
                { "NumeroDocument": "DE00100", "TypeDocument": 0, "NumeroTiers": "CLI002", "Date": "2024-01-12T00:00:00" }
              ],
              "DocumentAchat": [
                { "NumeroDocument": "BC00001", "TypeDocument": 9, "NumeroTiers": "FOU001" },
                { "NumeroDocument": "FAC0001", "TypeDocument": 14, "NumeroTiers": "FOU001" }
              ],
              "DocumentStock": [ { "NumeroDocument": "ME00001", "TypeDocument": 15 } ],
              "DocumentInterne": [ { "NumeroDocument": "DI00001", "TypeDocument": 22 } ],
              "TarifFournisseur": [ { "RefArticle": "ART1", "NumeroTiers": "FOU001", "Prix": 18 } ],
              "LigneArticle": [ { "Id": 1, "TypeDocument": 9, "NumeroDocument": "BC00001", "NumeroLigne": 1, "RefArticle": "ART1", "Quantite": 4, "PrixUnitaire": 20, "MontantHT": 80 } ],
              "ModeExpedition": [ { "Id": 1, "Intitule": "Transporteur", "TypeFrais": 2, "TypeFranco": 1, "TypeCalcul": 1 } ],
              "ModeleReglement": [ { "Id": 1, "Intitule": "30 jours fin de mois" } ],
              "ConditionReglementModele": [ { "IdModeleReglement": 1, "TypeConditionReglement": 1, "NbJour": 30 } ],
              "DocumentTypeLibelle": [ { "TypeDocument": 6, "Libelle": "Facture" }, { "TypeDocument": 22, "Libelle": "Bon de prêt" } ],
              "DocumentInterneInfo": [ { "TypeDocument": 22, "Intitule": "Bon de prêt", "TypeMouvementStockDocInterne": 2 } ],
              "MotifPerteDevis": [ { "Id": 1, "Intitule": "Prix trop élevé" }, { "Id": 2, "Intitule": "Délai" } ]
            }
            """, null, "DocumentService")
        {
        }
    }

    /// <summary>
    /// One DocumentHost is built for the class and shared by every test.
    /// </summary>
    public class DocumentTests : IClassFixture<DocumentHost>
    {
        private readonly DocumentHost host;

        public DocumentTests(DocumentHost host)
        {
            this.host = host;
        }

        [Fact]
        public void SalesDocument_InsertedWithLines_ReadBack_LinesReplacedAndDeleted_ThenDeleted()
        {
            var documents = new DocumentService(host.Address);

            // The header and its lines go in one call, which returns the number given to the
            // document.
            string numero = documents.InsertDocumentEtLignes(
                new DocumentVente(TypeDocument.FactureVente) { NumeroTiers = "CLI003", Date = new DateTime(2024, 2, 1) },
                new List<LigneDocument>
                {
                    new LigneArticle(TypeDocument.FactureVente) { RefArticle = "ART1", Quantite = 2 },
                    new LigneArticle(TypeDocument.FactureVente) { RefArticle = "ART2", Quantite = 1, PrixUnitaire = 90, Designation = "Table exposée" },
                    new LigneTexte(TypeDocument.FactureVente, "Livraison au dépôt")
                });

            // FactureVente takes its number from souche 2, because souche 1, with FX00001, is not
            // valid.
            Assert.Equal("FA00012", numero);
            // The total comes from the lines: 2 × 25.5 for ART1 at its seeded price plus 1 × 90 at
            // the given price makes 51 + 90 = 141; the text line adds nothing.
            Assert.Equal(1, documents.GetCountDocument(new CriteriaComparison("TotalHT", ComparisonOperator.Equal, 141m)));
            DocumentVente document = Assert.IsType<DocumentVente>(documents.GetDocument(TypeDocument.FactureVente, numero));
            Assert.Equal("CLI003", document.NumeroTiers);
            Assert.Equal(DomaineDocument.Vente, document.Domaine);
            Assert.Equal(141m, document.TotalHT);
            List<LigneDocument> lignes = documents.GetListLigneDocument(TypeDocument.FactureVente, numero);
            LigneArticle chaise = Assert.IsType<LigneArticle>(lignes[0]);
            // With no PrixUnitaire or Designation given, the line takes both from the article, and
            // MontantHT = 2 × 25.5 = 51.
            Assert.Equal(("Chaise", 25.5m, 51m, TypeDocument.FactureVente), (chaise.Designation, chaise.PrixUnitaire, chaise.MontantHT, chaise.TypeDocument));
            // A given Designation is kept over the article's.
            Assert.Equal("Table exposée", Assert.IsType<LigneArticle>(lignes[1]).Designation);
            Assert.Equal("Livraison au dépôt", Assert.IsType<LigneTexte>(lignes[2]).Designation);

            chaise.Quantite = 4;
            // Replacing with the chair line, now at quantity 4, and the text line renumbers them 1
            // and 2; the Table line is gone, so TotalHT becomes 4 × 25.5 = 102.
            List<LigneDocument> remplacees = documents.ReplaceDocumentLines(TypeDocument.FactureVente, numero, new List<LigneDocument> { chaise, lignes[2] }, true);
            Assert.Equal(new[] { 1, 2 }, remplacees.Select(o => o.NumeroLigne));
            Assert.Equal(102m, documents.GetDocument(TypeDocument.FactureVente, numero).TotalHT);

            // remplacees[1] is the text line, so one line remains.
            Assert.True(documents.DeleteLigneDocument(remplacees[1].Id));
            Assert.Equal(1, documents.GetCountLigneDocument(TypeDocument.FactureVente, numero));

            // Deleting the header also removes its remaining lines, as the line count and
            // GetLigneDocument show.
            Assert.True(documents.DeleteDocument(TypeDocument.FactureVente, numero, null));
            Assert.Null(documents.GetDocument(TypeDocument.FactureVente, numero));
            Assert.Equal(0, documents.CountLignesDocument("FactureVente", numero));
            Assert.Null(documents.GetLigneDocument(remplacees[0].Id));
        }

        [Fact]
        public void Headers_NumberedFromTheFirstValidSoucheOfTheirType_OrKeepTheGivenNumber()
        {
            var documents = new DocumentService(host.Address);

            // Quote numbers come from souche 2's DE00001, and the counter moves on to DE00002.
            Assert.Equal("DE00001", documents.InsertDocument(new DocumentVente(TypeDocument.DevisVente) { NumeroTiers = "CLI001" }));
            Assert.Equal("DE00002", documents.InsertDocument(new DocumentVente(TypeDocument.DevisVente) { NumeroTiers = "CLI001" }));
            // InsertEntete keeps the number it is given and returns it.
            Assert.Equal("DE-MAN-1", documents.InsertEntete(TypeDocument.DevisVente, new DateTime(2024, 3, 1), "DE-MAN-1", "CLI002"));
            // Documents takes the type as a string name.
            Assert.Equal(new DateTime(2024, 3, 1), documents.Documents("DevisVente", "DE-MAN-1").Date);
            // No souche has a counter for MouvementEntreeStock, so inserting without a number
            // faults.
            Assert.Equal("Aucune souche ne numérote les documents de type [MouvementEntreeStock].", Assert.Throws<FaultException>(() => documents.InsertDocument(new DocumentStock(TypeDocument.MouvementEntreeStock))).Message);
        }

        [Fact]
        public void Lines_InsertedOneByOneOrAsAList_DeletedByIdOrAll()
        {
            var documents = new DocumentService(host.Address);
            string numero = documents.InsertEntete(TypeDocument.DevisVente, new DateTime(2024, 3, 2), "DE-LIG-1", "CLI001");

            // NumeroDocument on the line ties it to the header; the type comes from the line's
            // constructor.
            LigneDocument ligne = documents.InsertLigne(new LigneArticle(TypeDocument.DevisVente) { NumeroDocument = numero, RefArticle = "ART2", Quantite = 3 });
            LigneArticle article = Assert.IsType<LigneArticle>(documents.LignesDocumentById(ligne.Id.ToString()));
            // ART2 at 100 × 3 = 300, and the line's date is the header's 2024-03-02.
            Assert.Equal(("Table", 300m, new DateTime(2024, 3, 2)), (article.Designation, article.MontantHT, article.Date));
            LigneArticle nomenclature = Assert.IsType<LigneArticle>(documents.InsertLigne(new LigneArticleInsertNomenclature(TypeDocument.DevisVente) { NumeroDocument = numero, RefArticle = "ART1", Quantite = 1, Nomenclature = new List<DetailParametreNomenclature>() }));
            // The nomenclature insert returns a LigneArticle numbered after the first line and
            // flagged EstNomenclature.
            Assert.Equal((TypeDocument.DevisVente, 2, true), (nomenclature.TypeDocument, nomenclature.NumeroLigne, nomenclature.EstNomenclature));
            List<LigneDocument> ajoutees = documents.InsertLigneDocumentList(new List<LigneDocument>
            {
                new LigneTexte(TypeDocument.DevisVente, "Remarque") { NumeroDocument = numero },
                new LigneTotal(TypeDocument.DevisVente) { NumeroDocument = numero }
            });
            // List inserts continue the numbering with 3 and 4.
            Assert.Equal(new[] { 3, 4 }, ajoutees.Select(o => o.NumeroLigne));
            Assert.Equal(4, documents.LignesDocument("DevisVente", numero).Count);
            // On purchase invoice FAC0001 from FOU001 the price comes from the supplier tariff,
            // 18, not from the sale price of 25.5.
            Assert.Equal(18m, Assert.IsType<LigneArticle>(documents.InsertLigne(new LigneArticle(TypeDocument.FactureComptabiliseeAchat) { NumeroDocument = "FAC0001", RefArticle = "ART1", Quantite = 1 })).PrixUnitaire);

            Assert.True(documents.DeleteLigneDocumentList(new List<int> { ligne.Id, ajoutees[0].Id }));
            Assert.Equal(new[] { 2, 4 }, documents.GetListLigneDocument(TypeDocument.DevisVente, numero).Select(o => o.NumeroLigne));
            // The type is given as a string name; the third argument is empty here.
            Assert.True(documents.DeleteAllLignesDocument("DevisVente", numero, ""));
            Assert.Equal(0, documents.GetCountLigneDocument(TypeDocument.DevisVente, numero));
            Assert.True(documents.InsertLigneDocumentList(new List<LigneDocument> { new LigneTexte(TypeDocument.DevisVente, "Nouveau") { NumeroDocument = numero } }, false).Count == 1);
            Assert.True(documents.DeleteLignesDocument(TypeDocument.DevisVente, numero));
            Assert.Empty(documents.GetListLigneDocument(TypeDocument.DevisVente, numero));
        }

        [Fact]
        public void PurchaseAndStockDocuments_ListedByDomainAndCounted()
        {
            var documents = new DocumentService(host.Address);

            // Both purchase documents belong to the Achat domain, but only the order BC00001 is
            // counted as in progress.
            Assert.Equal(new[] { "BC00001", "FAC0001" }, documents.DocumentsDomaine("Achat").Select(o => o.NumeroDocument));
            Assert.Equal(new[] { "BC00001" }, documents.DocumentsEnCoursDomaine("Achat").Select(o => o.NumeroDocument));
            // Ordering on NumeroDocument descending reverses the seed order.
            List<DocumentAchat> achats = documents.GetListDocumentAchat(orders: new List<Order> { new Order("NumeroDocument", OrderType.Descending) });
            Assert.Equal(new[] { "FAC0001", "BC00001" }, achats.Select(o => o.NumeroDocument));
            // achats[1] is BC00001; its seeded line of 4 × 20 = 80 gives TotalHT 80.
            Assert.Equal(80m, achats[1].TotalHT);
            Assert.Equal(2, documents.GetCountDocumentAchat());
            // Only BC00001 has the BonDeCommandeAchat type.
            Assert.Equal(1, documents.GetCountDocumentAchat(new CriteriaComparison("TypeDocument", ComparisonOperator.Equal, TypeDocument.BonDeCommandeAchat)));

            DocumentStock stock = Assert.Single(documents.GetListDocumentStock());
            Assert.Equal((TypeDocument.MouvementEntreeStock, DomaineDocument.Stock), (stock.TypeDocument, stock.Domaine));
            Assert.Equal(1, documents.GetCountDocumentStock());
            Assert.Equal(1, documents.GetCountDocument(new CriteriaComparison("Domaine", ComparisonOperator.Equal, DomaineDocument.Stock)));
            // The one stock document is in progress and comes back as a DocumentStock.
            Assert.IsType<DocumentStock>(Assert.Single(documents.GetListDocumentEnCoursByDomaine(DomaineDocument.Stock)));
            Assert.Equal("DI00001", Assert.Single(documents.GetListDocumentInterne()).NumeroDocument);
            Assert.Equal(1, documents.GetCountDocumentInterne());
            // Results are sorted before comparing; only the two seeded invoices are expected.
            Assert.Equal(new[] { "FA00001", "FA00002" }, documents.DocumentsType("FactureVente").Select(o => o.NumeroDocument).OrderBy(o => o));
            Assert.Contains(documents.GetListDocumentVente(new CriteriaComparison("NumeroTiers", ComparisonOperator.Equal, "CLI002")), o => o.NumeroDocument == "DE00100");
            // Other tests in this class insert sales documents into the shared store, so only
            // lower bounds are checked; the seed alone holds three sales, two purchase, one stock
            // and one internal document, seven in all.
            Assert.True(documents.GetCountDocumentVente() >= 3);
            Assert.True(documents.GetList().Count >= 7);
        }

        [Fact]
        public void Payments_InsertedAndReadBack()
        {
            var documents = new DocumentService(host.Address);

            // The call returns the stored payments with ids and the header keys filled in.
            IList<Reglement> reglements = documents.InsertReglements("FA00001", TypeDocument.FactureVente, new List<Reglement>
            {
                new Reglement { Valeur = 50, Libelle = "Acompte", IdModeReglement = 2, Date = new DateTime(2024, 1, 15) }
            });

            Reglement reglement = Assert.Single(reglements);
            Assert.True(reglement.Id > 0);
            Assert.Equal(("FA00001", TypeDocument.FactureVente, 50m), (reglement.NumeroDocument, reglement.TypeDocument, reglement.Valeur));
            Assert.Equal("Acompte", Assert.Single(documents.GetReglementsDocument("FA00001", TypeDocument.FactureVente)).Libelle);
            // The type can also be given as a string name.
            Assert.Equal(reglement.Id, Assert.Single(documents.ReglementsDocument("FA00001", "FactureVente")).Id);
            // An unknown document faults with its type and number in the message.
            Assert.Equal("Le document [FactureVente FA09999] est introuvable.", Assert.Throws<FaultException>(() => documents.InsertReglements("FA09999", TypeDocument.FactureVente, new List<Reglement> { new Reglement() })).Message);
        }

        [Fact]
        public void ShippingMode_Applied_WithTheFreightOfTheMode()
        {
            var documents = new DocumentService(host.Address);

            // Applies shipping mode 1, whose id, freight type, franco type and price type then
            // show on the header.
            documents.AppliquerModeExpedition(TypeDocument.FactureVente, "FA00002", 1);
            Document document = documents.GetDocument(TypeDocument.FactureVente, "FA00002");
            Assert.Equal(((short)1, TypeFraisModeExpedition.Poids, TypeFrancoModeExpedition.Montant, (TypePrix?)TypePrix.TTC), (document.IdModeExpedition, document.TypeFraisExpedition.Value, document.TypeFrancoPort.Value, document.TypePrixFraisExpedition));

            // A direct freight amount sets both the amount and the HT price type.
            documents.AppliquerFraisPort(TypeDocument.FactureVente, "FA00002", 12.5m, TypePrix.HT);
            document = documents.GetDocument(TypeDocument.FactureVente, "FA00002");
            Assert.Equal((12.5m, (TypePrix?)TypePrix.HT), (document.FraisExpedition, document.TypePrixFraisExpedition));

            // Applying the default shipping sets the price type back to TTC.
            documents.AppliquerExpeditionDefaut(TypeDocument.FactureVente, "FA00002");
            Assert.Equal(TypePrix.TTC, documents.GetDocument(TypeDocument.FactureVente, "FA00002").TypePrixFraisExpedition);

            // An unknown mode id faults with the id in the message.
            Assert.Equal("Le mode d'expédition [9] est introuvable.", Assert.Throws<FaultException>(() => documents.AppliquerModeExpedition(TypeDocument.FactureVente, "FA00002", 9)).Message);
        }

        [Fact]
        public void PaymentConditions_FromAPaymentModel_OrDefined()
        {
            var documents = new DocumentService(host.Address);

            // Model 1 has one condition, seeded with type 1, which reads back as FinMois; the
            // document's copy carries its domain and type.
            documents.AppliquerModeleReglement(TypeDocument.FactureVente, "FA00002", 1, null);
            ConditionReglementDocument condition = Assert.Single(documents.GetConditionReglementDocuments(TypeDocument.FactureVente, "FA00002"));
            Assert.Equal((DomaineDocument.Vente, TypeDocument.FactureVente, TypeConditionReglement.FinMois), (condition.DomaineDocument, condition.TypeDocument, condition.TypeReglement));

            // The defined conditions replace the one taken from the model: exactly the two given
            // come back, in the given order.
            IList<ConditionReglementDocument> definies = documents.DefinirConditionReglement(TypeDocument.FactureVente, "FA00002", new List<ConditionReglementDocument>
            {
                new ConditionReglementDocument { TypeDocument = TypeDocument.FactureVente, TypeReglement = TypeConditionReglement.Jour },
                new ConditionReglementDocument { TypeDocument = TypeDocument.FactureVente, TypeReglement = TypeConditionReglement.FinMoisCivil }
            });
            Assert.Equal(2, definies.Count);
            Assert.Equal(new[] { TypeConditionReglement.Jour, TypeConditionReglement.FinMoisCivil }, documents.GetConditionReglementDocuments(TypeDocument.FactureVente, "FA00002").Select(o => o.TypeReglement).ToArray());
            // An unknown model id faults with the id in the message.
            Assert.Equal("Le modèle de règlement [7] est introuvable.", Assert.Throws<FaultException>(() => documents.AppliquerModeleReglement(TypeDocument.FactureVente, "FA00002", 7, null)).Message);
        }

        [Fact]
        public void Fields_UpdatedOnTheHeader_FreeFieldsOnHeaderAndLine()
        {
            var documents = new DocumentService(host.Address);

            // A StatutMotifDevis value goes over REST: Mono's SOAP formatters leave out the
            // operation's known types, which its JSON formatter (stubs/Mono) passes on.
            var (status, body) = host.PostJson("DocumentService", "UpdateChampsDocument",
                "{\"typeDocument\":0,\"numeroDocument\":\"DE00100\",\"champs\":2,\"value\":{\"__type\":\"StatutMotifDevis:http://www.veldevo.lu/WebServices100\",\"StatutDocument\":2,\"IdMotifPerteDevis\":2}}");
            // REST answers the update with status OK and the bare JSON value true; the status and
            // loss reason set here are read back below.
            Assert.Equal((System.Net.HttpStatusCode.OK, "true"), (status, body));
            // A Reference update over SOAP takes a plain string value.
            Assert.True(documents.UpdateChampsDocument(TypeDocument.DevisVente, "DE00100", ChampsDocumentUpdate.Reference, "CMD-42"));
            Document devis = documents.GetDocument(TypeDocument.DevisVente, "DE00100");
            // StatutDocument 2 from the JSON reads back as Accepte, and the loss reason id as 2.
            Assert.Equal((StatutDocument.Accepte, 2, "CMD-42"), (devis.Statut, devis.IdMotifPerteDevis, devis.Reference));
            Assert.Equal(new[] { "Prix trop élevé", "Délai" }, documents.GetMotifPerteDevisList().Select(o => o.Intitule));

            // Free fields are read back through the InfosLibres dictionary, keyed by name.
            Assert.True(documents.UpdateInfosLibres(TypeDocument.DevisVente, "DE00100", new List<InfoLibre> { new InfoLibre("Commentaire", TypeInfoLibre.Texte, 69, false, "Urgent") }));
            Assert.Equal("Urgent", documents.GetDocument(TypeDocument.DevisVente, "DE00100").InfosLibres["Commentaire"].Value);
            Assert.True(documents.UpdateInfosLibresLigne(1, new List<InfoLibre> { new InfoLibre("Lot", TypeInfoLibre.Texte, 20, false, "L-7") }));
            Assert.Equal("L-7", documents.GetLigneDocument(1).InfosLibres["Lot"].Value);
        }

        [Fact]
        public void DocumentTypes_LabelsAndInternalDocumentInfo()
        {
            var documents = new DocumentService(host.Address);

            // The seed holds two labels.
            Assert.Equal(2, documents.TypesDocumentLibelleList().Count);
            // This lookup goes from type name to label; the next one goes from label to type.
            Assert.Equal("Facture", documents.TypesDocumentLibelleType("FactureVente").Libelle);
            Assert.Equal(TypeDocument.DocumentInterne1, documents.TypesDocumentLibelle("Bon de prêt").TypeDocument);
            // "Facture" is a label, but not of an internal document type, so this lookup gives
            // null.
            Assert.Null(documents.GetTypeDocumentInterneByLibelle("Facture"));

            DocumentInterneInfo info = Assert.Single(documents.GetListDocumentInterneInfo());
            // The seeded TypeMouvementStockDocInterne 2 reads back as Sortie.
            Assert.Equal(TypeMouvementStockDocInterne.Sortie, info.TypeMouvementStockDocInterne);
            Assert.Equal("Bon de prêt", documents.DocumentsInterneInfoByType("DocumentInterne1").Intitule);
            Assert.Equal(TypeDocument.DocumentInterne1, documents.GetDocumentInterneInfo("Bon de prêt").TypeDocument);
            // No info row was seeded for DocumentInterne2.
            Assert.Null(documents.GetDocumentInterneInfoByType(TypeDocument.DocumentInterne2));
        }

        [Fact]
        public void ArgumentChecks()
        {
            var documents = new DocumentService(host.Address);

            // A blank number counts as missing.
            Assert.Equal("Le paramètre \"numeroDocument\" est obligatoire", Assert.Throws<FaultException>(() => documents.GetDocument(TypeDocument.FactureVente, " ")).Message);
            // "Facture" is a label, not a TypeDocument name, so it is not valid.
            Assert.Equal("Le paramètre \"typeDocument\" n'est pas valide", Assert.Throws<FaultException>(() => documents.Documents("Facture", "FA00001")).Message);
            Assert.Equal("Le paramètre \"domaine\" n'est pas valide", Assert.Throws<FaultException>(() => documents.DocumentsDomaine("Ventes")).Message);
            Assert.Equal("Le paramètre \"typedoc\" n'est pas valide", Assert.Throws<FaultException>(() => documents.ReglementsDocument("FA00001", "Facture")).Message);
            // For this call a name that does not parse is reported as missing rather than as not
            // valid.
            Assert.Equal("Le paramètre \"typeDocument\" est obligatoire", Assert.Throws<FaultException>(() => documents.DocumentsInterneInfoByType("Interne")).Message);
            Assert.Equal("Le paramètre \"id\" n'est pas valide", Assert.Throws<FaultException>(() => documents.LignesDocumentById("un")).Message);
            Assert.Equal("Le paramètre \"document\" est obligatoire", Assert.Throws<FaultException>(() => documents.InsertDocument(null)).Message);
            // The message names both parameters; here only the line list is null.
            Assert.Equal("Les paramètres \"document\" et \"ligneList\" sont obligatoires", Assert.Throws<FaultException>(() => documents.InsertDocumentEtLignes(new DocumentVente(TypeDocument.DevisVente), null)).Message);
            // A blank tiers number is enough for this message.
            Assert.Equal("Les paramètres \"numeroDocument\" et \"numeroTiers\" sont obligatoires", Assert.Throws<FaultException>(() => documents.InsertEntete(TypeDocument.DevisVente, DateTime.Today, "DE-X", " ")).Message);
            Assert.Equal("Le paramètre \"ligneDocument\" est obligatoire", Assert.Throws<FaultException>(() => documents.InsertLigne(null)).Message);
            Assert.Equal("Les paramètres \"ligneDocumentList\" et \"numeroDocument\" sont obligatoires", Assert.Throws<FaultException>(() => documents.ReplaceDocumentLines(TypeDocument.FactureVente, "FA00001", null, true)).Message);
            Assert.Equal("Les paramètres \"value\" et \"numeroDocument\" sont obligatoires", Assert.Throws<FaultException>(() => documents.UpdateChampsDocument(TypeDocument.FactureVente, "FA00001", ChampsDocumentUpdate.Reference, null)).Message);
            Assert.Equal("Le paramètre \"reglementList\" est obligatoire", Assert.Throws<FaultException>(() => documents.InsertReglements("FA00001", TypeDocument.FactureVente, null)).Message);
            Assert.Equal("Le paramètre \"listConditionReglement\" est obligatoire", Assert.Throws<FaultException>(() => documents.DefinirConditionReglement(TypeDocument.FactureVente, "FA00001", null)).Message);
            // A null list gives this combined message.
            Assert.Equal("Le paramètre \"numeroDocument ou infosLibresList\" n'est pas valide", Assert.Throws<FaultException>(() => documents.UpdateInfosLibres(TypeDocument.FactureVente, "FA00001", null)).Message);
            // This conversion failure uses its own message form instead of the parameter wording.
            Assert.Equal("Impossible de convertir la valeur 'Devis' dans le type WebServices100.Model.DataContract.TypeDocument!", Assert.Throws<FaultException>(() => documents.DeleteAllLignesDocument("Devis", "DE00100", null)).Message);
        }

        [Fact]
        public void UnknownNumbers()
        {
            var documents = new DocumentService(host.Address);

            // Reads of unknown numbers give null or empty, while deletes, inserts and updates on
            // them fault.
            Assert.Null(documents.GetDocument(TypeDocument.FactureVente, "FA09999"));
            Assert.Null(documents.GetLigneDocument(9999));
            Assert.Empty(documents.GetListLigneDocument(TypeDocument.FactureVente, "FA09999"));
            Assert.Equal("Le document [FactureVente FA09999] est introuvable.", Assert.Throws<FaultException>(() => documents.DeleteDocument(TypeDocument.FactureVente, "FA09999", null)).Message);
            Assert.Equal("Le document [FactureVente FA09999] est introuvable.", Assert.Throws<FaultException>(() => documents.InsertLigne(new LigneTexte(TypeDocument.FactureVente, "x") { NumeroDocument = "FA09999" })).Message);
            Assert.Equal("L'article [ART9] est introuvable.", Assert.Throws<FaultException>(() => documents.InsertLigne(new LigneArticle(TypeDocument.FactureVente) { NumeroDocument = "FA00001", RefArticle = "ART9" })).Message);
            // The second line refers to the unknown ART9, so the whole insert faults.
            Assert.Throws<FaultException>(() => documents.InsertDocumentEtLignes(new DocumentVente(TypeDocument.BonDeLivraisonVente) { NumeroTiers = "CLI001" },
                new List<LigneDocument> { new LigneArticle(TypeDocument.BonDeLivraisonVente) { RefArticle = "ART1", Quantite = 1 }, new LigneArticle(TypeDocument.BonDeLivraisonVente) { RefArticle = "ART9" } }));
            documents.InsertDocument(new DocumentVente(TypeDocument.BonDeLivraisonVente) { NumeroTiers = "CLI001" });
            // Only BL00001 exists afterwards: the failed insert neither kept a header nor used up
            // the souche number.
            Assert.Equal(new[] { "BL00001" }, documents.DocumentsType("BonDeLivraisonVente").Select(o => o.NumeroDocument));
            Assert.Equal("La ligne de document [9999] est introuvable.", Assert.Throws<FaultException>(() => documents.DeleteLigneDocument(9999)).Message);
            // The lookup uses both type and number, and FA00001 exists only as a FactureVente.
            Assert.Equal("Le document [DevisVente FA00001] est introuvable.", Assert.Throws<FaultException>(() => documents.UpdateChampsDocument(TypeDocument.DevisVente, "FA00001", ChampsDocumentUpdate.Reference, "x")).Message);
        }
    }
}
