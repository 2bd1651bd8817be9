/*
 * Runs the general-ledger services against a host seeded from JSON and checks their reads, writes
 * and error replies. GeneralLedgerHost holds the seed: accounts, analytic plans and sections,
 * bank-account structures, two journals, two balanced sales pieces, one analytic line and one
 * revision entry. It also names the services to host. GeneralLedgerTests gets that host through
 * xUnit's class fixture, so every test shares one data set and sees what earlier tests wrote.
 * Tests call the services through proxy classes built on host.Address or through host.Channel<T>()
 * on a service contract. Missing keys should read as null, while bad arguments and unknown keys on
 * writes come back as FaultException messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using WebServices100.Model.DataContract;
using WebServices100.Proxy;
using WebServices100.ServiceContracts.ServiceContract;
using Xunit;

namespace WebServices100.Tests
{
    public class GeneralLedgerHost : TestHost
    {
        /// <summary>
        /// Seed data: entries 1 and 2 form piece VT0007 in March and entries 3 and 4 form piece
        /// VT0009 in February, balanced at 120/120 and 60/60. Entry 1 already has lettering AAB,
        /// and entry 2 has one analytic line in plan 1, section CONSEIL.
        /// </summary>
        public GeneralLedgerHost() : base("""
            {
              "CompteGeneral": [ { "NumeroCompte": "411000", "Intitule": "Clients", "NatureCompte": 1 }, { "NumeroCompte": "706000", "Intitule": "Prestations de services", "NatureCompte": 5 } ],
              "PlanAnalytique": [ { "Id": 1, "Intitule": "Activités", "EstObligatoire": true }, { "Id": 2, "Intitule": "Régions" } ],
              "CompteAnalytique": [ { "IdPlanAnalytique": 1, "Section": "CONSEIL", "Intitule": "Conseil" }, { "IdPlanAnalytique": 1, "Section": "FORMATION", "Intitule": "Formation" }, { "IdPlanAnalytique": 2, "Section": "NORD", "Intitule": "Nord" } ],
              "StructureCompte": [ { "StructureCompteBancaire": 0, "LongueurChampBanque": 5, "LongueurChampCle": 2, "CodePaysControleCle": 1 }, { "StructureCompteBancaire": 2, "EstEdi": true, "LongueurChampNumeroCompte": 34, "CodePaysControleCle": 3 } ],
              "Journal": [ { "CodeJournal": "VTE", "Intitule": "Ventes", "TypeJournal": 1, "TypeNumerotationPiece": 2, "EstAnalytique": true }, { "CodeJournal": "BQ1", "Intitule": "Banque", "TypeJournal": 2, "CompteGeneral": "512000" } ],
              "Ecriture": [
                { "Id": 1, "CodeJournal": "VTE", "Date": "2026-03-02", "NumeroPiece": "VT0007", "CompteGeneral": "411000", "NumeroTiers": "CLI01", "Sens": 0, "Montant": 120, "Lettrage": "AAB" },
                { "Id": 2, "CodeJournal": "VTE", "Date": "2026-03-02", "NumeroPiece": "VT0007", "CompteGeneral": "706000", "Sens": 1, "Montant": 120 },
                { "Id": 3, "CodeJournal": "VTE", "Date": "2026-02-27", "NumeroPiece": "VT0009", "CompteGeneral": "411000", "NumeroTiers": "CLI02", "Sens": 0, "Montant": 60 },
                { "Id": 4, "CodeJournal": "VTE", "Date": "2026-02-27", "NumeroPiece": "VT0009", "CompteGeneral": "706000", "Sens": 1, "Montant": 60 }
              ],
              "EcritureAnalytique": [ { "IdEcriture": 2, "IdPlanAnalytique": 1, "Section": "CONSEIL", "Montant": 120 } ],
              "RegistreRevision": [ { "Id": 1, "Commentaire": "Pièce justifiée" } ]
            }
            """, null, "CompteAnalytiqueService", "CompteGeneralService", "EcritureService", "JournalService", "PlanAnalytiqueService", "RegistreRevisionService", "StructureCompteService")
        {
        }
    }

    /// <summary>
    /// xUnit builds one GeneralLedgerHost for the whole class and passes it to each test instance,
    /// so inserts, updates and deletes made by one test stay visible to the next. Test order is not
    /// fixed, so each assertion below is written to hold whichever tests ran before it.
    /// </summary>
    public class GeneralLedgerTests : IClassFixture<GeneralLedgerHost>
    {
        private readonly GeneralLedgerHost host;

        public GeneralLedgerTests(GeneralLedgerHost host)
        {
            this.host = host;
        }

        [Fact]
        public void CompteGeneral_InsertedThenReadBackWithItsFreeFields()
        {
            // Account 401000 is not in the seed. Its free field is written after the insert
            // because UpdateInfosLibres addresses an existing account by number, and an unknown
            // number faults, as UnknownKeys_GiveNullOnReadsAndFaultsOnWrites expects.
            var comptes = new CompteGeneralService(host.Address);

            CompteGeneral inserted = comptes.Insert(new CompteGeneral { NumeroCompte = "401000", Intitule = "Fournisseurs", NatureCompte = TypeNatureCompte.Fournisseur, ReportCompte = TypeReportCompte.Detail });
            Assert.True(comptes.UpdateInfosLibres("401000", new List<InfoLibre> { new InfoLibre("Responsable", TypeInfoLibre.Texte, 35, false, "Achats") }));

            Assert.Equal("Fournisseurs", inserted.Intitule);
            // CompteGenerauxCompte reads by account number and returns the free fields along with
            // the account columns.
            CompteGeneral read = comptes.CompteGenerauxCompte("401000");
            Assert.Equal(TypeNatureCompte.Fournisseur, read.NatureCompte);
            Assert.Equal(TypeReportCompte.Detail, read.ReportCompte);
            Assert.Equal("Achats", read.InfosLibres.Single(o => o.Name == "Responsable").Value);
        }

        [Fact]
        public void CompteAnalytique_InsertedReadBackAndUpdated()
        {
            var comptes = new CompteAnalytiqueService(host.Address);

            // Section SUD in plan 2 is new. CompteAnalytiquesPlan takes the plan id as a string
            // plus the section, while GetCompteAnalytique below takes the id as an int.
            Assert.Equal("Sud", comptes.Insert(new CompteAnalytique { IdPlanAnalytique = 2, Section = "SUD", Intitule = "Sud" }).Intitule);
            Assert.Equal("Sud", comptes.CompteAnalytiquesPlan("2", "SUD").Intitule);

            // Update finds the section by plan id and section and returns the stored object, so
            // both the new title and the new TypeCompte are read back.
            Assert.Equal("Sud-Ouest", comptes.Update(new CompteAnalytique { IdPlanAnalytique = 2, Section = "SUD", Intitule = "Sud-Ouest", TypeCompte = TypeCompte.Total }).Intitule);
            Assert.Equal(TypeCompte.Total, comptes.GetCompteAnalytique(2, "SUD").TypeCompte);
            // Filtering on plan 2 gives the seeded NORD plus the SUD just added, and excludes the
            // plan 1 sections CONSEIL and FORMATION. No order list is passed here.
            Assert.Equal(new[] { "NORD", "SUD" }, comptes.GetList(new CriteriaComparison("IdPlanAnalytique", ComparisonOperator.Equal, 2), null).Select(o => o.Section));
        }

        [Fact]
        public void PlanAnalytique_ReadByIndiceAndName()
        {
            // A channel on the service contract reaches the same service without a proxy class. No
            // test adds plans, so the seeded count of 2 holds in any order.
            IPlanAnalytiqueService plans = host.Channel<IPlanAnalytiqueService>();

            Assert.True(plans.GetByIndice(1).EstObligatoire);
            Assert.Equal(2, plans.PlanAnalytiquesName("Régions").Id);
            Assert.Equal(2, plans.PlanAnalytiques().Count);
        }

        [Fact]
        public void StructureCompte_ReadByItsStructure()
        {
            IStructureCompteService structures = host.Channel<IStructureCompteService>();

            // Get selects by enum value: Iban matches the seed row with StructureCompteBancaire 2,
            // whose CodePaysControleCle 3 and length 34 are read back below.
            StructureCompte iban = structures.Get(StructureCompteBancaire.Iban);

            Assert.Equal(CodePaysControleCle.Luxembourg, iban.CodePaysControleCle);
            Assert.Equal(34, iban.LongueurChampNumeroCompte);
            // StructureCompte takes the structure as a name string, and "Base" matches the row
            // seeded with value 0.
            Assert.Equal(5, structures.StructureCompte("Base").LongueurChampBanque);
            Assert.Equal(new[] { "Base", "Iban" }, structures.GetAll().Select(o => o.StructureCompteBancaire.ToString()));
        }

        [Fact]
        public void Journal_ReadByCodeAndListed()
        {
            var journaux = new JournalService(host.Address);

            // Seed values TypeJournal 1 and TypeNumerotationPiece 2 come back as Vente and
            // Mensuelle.
            Journal ventes = journaux.JournauxCode("VTE");

            Assert.Equal(TypeJournal.Vente, ventes.TypeJournal);
            Assert.Equal(TypeNumerotationPieceJournal.Mensuelle, ventes.TypeNumerotationPiece);
            // The lowercase code still finds BQ1, so code lookup here ignores case.
            Assert.Equal("BQ1", journaux.JournauxCode("bq1").CodeJournal);
            // Null criteria with an ascending order on CodeJournal puts BQ1 ahead of VTE.
            Assert.Equal(new[] { "BQ1", "VTE" }, journaux.GetList(null, new List<Order> { new Order("CodeJournal", OrderType.Ascending) }).Select(o => o.CodeJournal));
        }

        [Fact]
        public void Ecriture_PieceInsertedReadBackLetteredAndItsAnalyticLinesReplacedThenDeleted()
        {
            var ecritures = new EcritureService(host.Address);
            // One balanced piece, VT0010 in April: a 240 debit on the customer account and a 240
            // credit on sales. The credit's analytic lines split 140 + 100 over plan 1 and put the
            // full 240 on plan 2.
            var piece = new List<Ecriture>
            {
                new Ecriture { CodeJournal = "VTE", Date = new DateTime(2026, 4, 3), NumeroPiece = "VT0010", CompteGeneral = "411000", NumeroTiers = "CLI03", Sens = SensEcriture.Debit, Montant = 240 },
                new Ecriture
                {
                    CodeJournal = "VTE", Date = new DateTime(2026, 4, 3), NumeroPiece = "VT0010", CompteGeneral = "706000", Sens = SensEcriture.Credit, Montant = 240,
                    EcrituresAnalytiques = new List<EcritureAnalytique>
                    {
                        new EcritureAnalytique { IdPlanAnalytique = 1, Section = "CONSEIL", Montant = 140 },
                        new EcritureAnalytique { IdPlanAnalytique = 1, Section = "FORMATION", Montant = 100 },
                        new EcritureAnalytique { IdPlanAnalytique = 2, Section = "NORD", Montant = 240 },
                    },
                },
            };

            // InsertPieces takes a list of pieces and returns one list of inserted lines per
            // piece; Single takes the only one.
            List<Ecriture> inserted = ecritures.InsertPieces(new List<List<Ecriture>> { piece }).Single();
            // Index 1 is the credit line carrying the analytic lines, and its server-assigned Id
            // is reused for every analytic call below.
            int credit = inserted[1].Id;

            Assert.Equal(new[] { "411000", "706000" }, inserted.Select(o => o.CompteGeneral));
            Assert.Equal(3, inserted[1].EcrituresAnalytiques.Count);
            // No other test writes VTE entries in April, so the period read returns exactly the
            // two inserted lines, in the same order.
            List<Ecriture> read = ecritures.GetEcrituresByJournal("VTE", new Periode { Debut = new DateTime(2026, 4, 1), Fin = new DateTime(2026, 4, 30) });
            Assert.Equal(inserted.Select(o => o.Id), read.Select(o => o.Id));
            // The piece must balance: 240 on the debit side equals 240 on the credit side.
            Assert.Equal(read.Where(o => o.Sens == SensEcriture.Debit).Sum(o => o.Montant), read.Where(o => o.Sens == SensEcriture.Credit).Sum(o => o.Montant));

            // Lettering the two lines gives them one shared new code. The seed already used AAB on
            // entry 1, so the expected code is AAC, read back line by line with GetEcriture.
            Assert.True(ecritures.LettrerEcritures(read));
            Assert.Equal(new[] { "AAC", "AAC" }, read.Select(o => ecritures.GetEcriture(o.Id).Lettrage));

            // Deleting plan 1 removes CONSEIL and FORMATION but keeps the plan 2 NORD line. A
            // single FORMATION line for the whole 240 then takes their place.
            Assert.True(ecritures.DeleteAnalytiqueByPlan(credit, 1));
            Assert.True(ecritures.InsertAnalytiques(new List<EcritureAnalytique> { new EcritureAnalytique { IdEcriture = credit, IdPlanAnalytique = 1, Section = "FORMATION", Montant = 240 } }));
            // Filtered by plan 1, with both ids passed as strings, only the new line remains.
            Assert.Equal(new[] { "FORMATION" }, ecritures.EcritureAnalytiquesPlan(credit.ToString(), "1").Select(o => o.Section));
            // Read across all plans, NORD comes before the FORMATION line inserted later.
            Assert.Equal(new[] { "NORD", "FORMATION" }, ecritures.EcrituresWithAnalytiquesById(credit.ToString()).EcrituresAnalytiques.Select(o => o.Section));

            // DeleteAnalytique drops every analytic line of the entry, whatever the plan. Removing
            // them also keeps the CONSEIL lookup in
            // Ecriture_ReadByAccountTiersAndWithAnalyticLines down to entry 2.
            Assert.True(ecritures.DeleteAnalytique(credit));
            Assert.Empty(ecritures.GetListAnalytique(credit));
        }

        [Fact]
        public void Ecriture_InsertPieceGivesTheLinesOfItsPiece()
        {
            // InsertPiece adds one line to the existing piece VT0009 of 27 February and returns
            // every line of that piece, not only the new one; a zero amount is accepted.
            List<Ecriture> lines = new EcritureService(host.Address).InsertPiece(new Ecriture { CodeJournal = "VTE", Date = new DateTime(2026, 2, 27), NumeroPiece = "VT0009", CompteGeneral = "706000", Sens = SensEcriture.Credit, Montant = 0 });

            Assert.Equal(3, lines.Count);
            Assert.Equal(new[] { 3, 4 }, lines.Take(2).Select(o => o.Id));
            // The new Id is only checked to be above 4, since the piece test may already have
            // taken the next ids in the shared host.
            Assert.True(lines[2].Id > 4);
        }

        [Fact]
        public void Ecriture_ReadByAccountTiersAndWithAnalyticLines()
        {
            var ecritures = new EcritureService(host.Address);
            var mars = new Periode { Debut = new DateTime(2026, 3, 1), Fin = new DateTime(2026, 3, 31) };

            // Only entry 1 is in range: entry 3 on 411000 is dated in February and the VT0010
            // debit in April.
            Assert.Equal(new[] { 1 }, ecritures.GetEcrituresByCompteGeneral("411000", mars).Select(o => o.Id));
            // Only entry 3 belongs to tiers CLI02; the line added to VT0009 has no tiers.
            Assert.Equal(new[] { 3 }, ecritures.EcrituresTiers("CLI02").Select(o => o.Id));
            // Both reads return entry 2, but only the WithAnalytiques variant fills its analytic
            // lines; EcrituresCompte leaves an empty, non-null list.
            Assert.Equal("CONSEIL", ecritures.EcrituresCompteWithAnalytiques("706000").Single(o => o.Id == 2).EcrituresAnalytiques.Single().Section);
            Assert.Empty(ecritures.EcrituresCompte("706000").Single(o => o.Id == 2).EcrituresAnalytiques);
            // Plan and section are passed as strings. Only entry 2 remains in CONSEIL once the
            // piece test has deleted its own analytic lines.
            Assert.Equal(new[] { 2 }, ecritures.EcritureAnalytiquesSection("1", "CONSEIL").Select(o => o.IdEcriture));
        }

        [Fact]
        public void Ecriture_LastPieceOfTheJournalAndMonth()
        {
            var ecritures = new EcritureService(host.Address);

            // The lookup uses the journal's month of the given date. 15 March finds VT0007, and 10
            // February, passed to LastPiece as a date string, finds VT0009 even though that piece
            // is dated later in the month.
            Assert.Equal("VT0007", ecritures.GetLastPiece("VTE", new DateTime(2026, 3, 15)));
            Assert.Equal("VT0009", ecritures.LastPiece("VTE", "2026-02-10"));
            // BQ1 has no entries, which gives null rather than an empty string.
            Assert.Null(ecritures.GetLastPiece("BQ1", new DateTime(2026, 3, 15)));
        }

        [Fact]
        public void Ecriture_FreeFieldsUpdated()
        {
            var ecritures = new EcritureService(host.Address);

            // Entry 3 is seeded without free fields, so after the update Single finds exactly the
            // one written.
            Assert.True(ecritures.UpdateInfosLibres(3, new List<InfoLibre> { new InfoLibre("Référence", TypeInfoLibre.Texte, 20, false, "CMD-1") }));

            Assert.Equal("CMD-1", ecritures.EcrituresById("3").InfosLibres.Single().Value);
        }

        [Fact]
        public void RegistreRevision_LineInsertedReadBackAndDeleted()
        {
            IRegistreRevisionService registre = host.Channel<IRegistreRevisionService>();

            // Id 4 is free in the seed, and deleting it at the end leaves the seeded register as
            // it was for the other tests.
            RegistreRevision inserted = registre.Insert(new RegistreRevision { Id = 4, Commentaire = "Montant à vérifier" });

            Assert.Equal("Montant à vérifier", inserted.Commentaire);
            Assert.Equal("Montant à vérifier", registre.RegistreRevision("4").Commentaire);
            Assert.Contains(registre.GetList(), o => o.Id == 1);
            Assert.True(registre.Delete(4));
            // Once the line is deleted, reading it by id string gives null rather than a fault.
            Assert.Null(registre.RegistreRevision("4"));
        }

        [Fact]
        public void UnknownKeys_GiveNullOnReadsAndFaultsOnWrites()
        {
            // Reads on keys absent from the seed give null.
            Assert.Null(new CompteGeneralService(host.Address).GetCompteGeneral("999999"));
            Assert.Null(new CompteAnalytiqueService(host.Address).GetCompteAnalytique(1, "INCONNU"));
            Assert.Null(host.Channel<IPlanAnalytiqueService>().GetByIndice(9));
            Assert.Null(host.Channel<IStructureCompteService>().Get(StructureCompteBancaire.Bban));
            Assert.Null(new JournalService(host.Address).GetJournal("XX"));
            Assert.Null(new EcritureService(host.Address).GetEcriture(999));
            Assert.Null(host.Channel<IRegistreRevisionService>().RegistreRevision("99"));

            // Writes on a missing key fault instead, with an "introuvable." message naming the
            // type, carried in FaultException.Message.
            Assert.Equal("CompteGeneral introuvable.", Assert.Throws<FaultException>(() => new CompteGeneralService(host.Address).UpdateInfosLibres("999999", new List<InfoLibre>())).Message);
            Assert.Equal("CompteAnalytique introuvable.", Assert.Throws<FaultException>(() => new CompteAnalytiqueService(host.Address).Update(new CompteAnalytique { IdPlanAnalytique = 1, Section = "INCONNU" })).Message);
            Assert.Equal("Ecriture introuvable.", Assert.Throws<FaultException>(() => new EcritureService(host.Address).LettrerEcritures(new List<Ecriture> { new Ecriture { Id = 999 } })).Message);
        }

        [Fact]
        public void ArgumentChecks_ReachTheClientAsFaults()
        {
            var ecritures = new EcritureService(host.Address);

            // A blank string counts as missing and gives "est obligatoire"; a value of the wrong
            // form gives "n'est pas valide".
            Assert.Equal("Le paramètre \"compte\" est obligatoire", Assert.Throws<FaultException>(() => new CompteGeneralService(host.Address).GetCompteGeneral(" ")).Message);
            // A null free-field list is reported under the combined name "numeroCompte ou
            // infoLibreList".
            Assert.Equal("Le paramètre \"numeroCompte ou infoLibreList\" n'est pas valide", Assert.Throws<FaultException>(() => new CompteGeneralService(host.Address).UpdateInfosLibres("411000", null)).Message);
            Assert.Equal("Le paramètre \"IdPlanAnalytique\" n'est pas valide", Assert.Throws<FaultException>(() => new CompteAnalytiqueService(host.Address).CompteAnalytiquesPlan("abc", "NORD")).Message);
            Assert.Equal("Le paramètre \"compteAnalytique\" est obligatoire", Assert.Throws<FaultException>(() => new CompteAnalytiqueService(host.Address).Insert(null)).Message);
            // A string that parses as a number can still be refused as a plan id.
            Assert.Equal("Le paramètre \"id\" n'est pas valide", Assert.Throws<FaultException>(() => host.Channel<IPlanAnalytiqueService>().PlanAnalytiquesById("40000")).Message);
            // Lowercase "iban" is not accepted as a structure name, unlike the exact "Base" used
            // earlier, and is reported as missing.
            Assert.Equal("Le paramètre \"structure\" est obligatoire", Assert.Throws<FaultException>(() => host.Channel<IStructureCompteService>().StructureCompte("iban")).Message);
            Assert.Equal("Le paramètre \"code\" est obligatoire", Assert.Throws<FaultException>(() => new JournalService(host.Address).GetJournal("")).Message);
            Assert.Equal("Le paramètre \"idEcriture ou idPlanAnalytique\" n'est pas valide", Assert.Throws<FaultException>(() => ecritures.EcritureAnalytiquesPlan("2", "x")).Message);
            Assert.Equal("Le paramètre \"date\" n'est pas valide", Assert.Throws<FaultException>(() => ecritures.LastPiece("VTE", "hier")).Message);
            Assert.Equal("Le paramètre \"piecelist\" est obligatoire", Assert.Throws<FaultException>(() => ecritures.InsertPieces(null)).Message);
            // Id 0 is refused as an entry id.
            Assert.Equal("Le paramètre \"idEcriture ou infoLibresList\" n'est pas valide", Assert.Throws<FaultException>(() => ecritures.UpdateInfosLibres(0, new List<InfoLibre>())).Message);
            Assert.Equal("Le paramètre \"section\" est obligatoire", Assert.Throws<FaultException>(() => ecritures.GetListAnalytiqueBySection(1, " ")).Message);
            // Zero is reported as a missing id.
            Assert.Equal("Le paramètre \"idEcriture\" est obligatoire", Assert.Throws<FaultException>(() => host.Channel<IRegistreRevisionService>().Delete(0)).Message);
            Assert.Equal("Le paramètre \"registreRevision\" est obligatoire", Assert.Throws<FaultException>(() => host.Channel<IRegistreRevisionService>().Insert(null)).Message);
        }
    }
}
