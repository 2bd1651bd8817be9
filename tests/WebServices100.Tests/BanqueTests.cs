/*
 * Exercises the bank-related services against a host seeded from JSON: banks, their accounts and
 * contacts, payment modes and taxes. Each test reaches the services either through proxy classes
 * built on host.Address or through typed channels from host.Channel, so both client paths are
 * covered. All tests in BanqueTests share one BanqueHost, so they read and change the same seeded
 * data. The delete test works only on a bank it inserts itself, and the rename-and-delete test
 * touches rows no other test depends on. The last two tests pin the null result for unknown keys
 * and the exact fault text of each argument check.
 */
using System.Linq;
using System.ServiceModel;
using WebServices100.Model.DataContract;
using WebServices100.Proxy;
using WebServices100.ServiceContracts.ServiceContract;
using Xunit;

namespace WebServices100.Tests
{
    /// <summary>
    /// Seeds five tables and starts the five services listed after the JSON; the null second
    /// argument starts the host without a token, unlike TokenHost, which passes one in that
    /// position.
    /// </summary>
    public class BanqueHost : TestHost
    {
        public BanqueHost() : base("""
            {
              "Banque": [ { "Id": 1, "Abrege": "NORD", "Intitule": "Banque du Nord" }, { "Id": 2, "Abrege": "SUD", "Intitule": "Caisse du Sud" }, { "Id": 3, "Abrege": "OUEST", "Intitule": "Crédit de l'Ouest" } ],
              "CompteBancaire": [ { "Id": 1, "IdBanque": 1, "Abrege": "NORD-EUR", "Intitule": "Compte courant", "Structure": 2 }, { "Id": 2, "IdBanque": 2, "Abrege": "SUD-EUR", "Intitule": "Compte sud", "Structure": 1 } ],
              "ContactBanque": [ { "Id": 1, "IdBanque": 1, "Civilite": 1, "Nom": "Martin", "Prenom": "Claire" }, { "Id": 2, "IdBanque": 2, "Civilite": 0, "Nom": "Weber", "Prenom": "Paul" } ],
              "ModeReglement": [ { "Id": 1, "Intitule": "Chèque", "Code": "CHQ" }, { "Id": 2, "Intitule": "Virement", "Code": "VIR" } ],
              "Taxe": [ { "Id": 1, "Code": "TVA17", "Intitule": "TVA collectée 17 %" }, { "Id": 2, "Code": "TVAD", "Intitule": "TVA déductible", "SensTaxe": 1, "ProvenanceTaxe": 1 } ]
            }
            """, null, "BanqueService", "CompteBancaireService", "ContactBanqueService", "ModeReglementService", "TaxeService")
        {
        }
    }

    /// <summary>
    /// xUnit builds a single BanqueHost for this class and hands the same instance to every test,
    /// in no set order.
    /// </summary>
    public class BanqueTests : IClassFixture<BanqueHost>
    {
        private readonly BanqueHost host;

        public BanqueTests(BanqueHost host)
        {
            this.host = host;
        }

        [Fact]
        public void Banque_InsertedWithTwoAccountsAndAContact_ListedByBankThenDeleted()
        {
            var banques = new BanqueService(host.Address);
            var comptes = new CompteBancaireService(host.Address);
            var contacts = new ContactBanqueService(host.Address);

            // Insert returns the stored bank with its new Id, which the account and contact
            // inserts then use as IdBanque.
            Banque banque = banques.Insert(new Banque { Abrege = "EST", Intitule = "Banque de l'Est" });
            CompteBancaire courant = comptes.Insert(new CompteBancaire { IdBanque = banque.Id, Abrege = "EST-1", Intitule = "Courant", Structure = StructureCompteBancaire.Iban });
            // No Structure is given for this account; the structure check below only looks at the
            // first account.
            CompteBancaire epargne = comptes.Insert(new CompteBancaire { IdBanque = banque.Id, Abrege = "EST-2", Intitule = "Epargne" });
            ContactBanque contact = contacts.Insert(new ContactBanque { IdBanque = banque.Id, Civilite = Civilite.Madame, Nom = "Klein", Prenom = "Anne" });

            Assert.Equal("Banque de l'Est", banques.GetById(banque.Id).Intitule);
            Assert.NotEqual(courant.Id, epargne.Id);
            // Accounts by bank come back in insertion order, EST-1 then EST-2.
            Assert.Equal(new[] { "EST-1", "EST-2" }, comptes.GetListByBanque(banque.Id).Select(o => o.Abrege));
            // The string-id variant parses the text of banque.Id and must return the same accounts
            // as GetListByBanque.
            Assert.Equal(StructureCompteBancaire.Iban, comptes.ComptesBancaireByBanque(banque.Id.ToString()).Single(o => o.Id == courant.Id).Structure);
            Assert.Equal("Klein", contacts.GetListByBanque(banque.Id).Single().Nom);
            Assert.Equal(Civilite.Madame, contacts.ContactsBanqueByIdBanque(banque.Id.ToString()).Single().Civilite);
            // GetCount filters on the IdBanque field, and exactly one contact was attached to the
            // new bank.
            Assert.Equal(1, contacts.GetCount(new CriteriaComparison("IdBanque", ComparisonOperator.Equal, banque.Id)));

            // Accounts and the contact are deleted before the bank; afterwards the lists by bank
            // are empty and GetById returns null instead of faulting.
            Assert.True(comptes.Delete(courant.Id));
            Assert.True(comptes.Delete(epargne.Id));
            Assert.True(contacts.Delete(contact.Id));
            Assert.True(banques.DeleteById(banque.Id));

            Assert.Empty(comptes.GetListByBanque(banque.Id));
            Assert.Empty(contacts.GetListByBanque(banque.Id));
            Assert.Null(banques.GetById(banque.Id));
        }

        [Fact]
        public void Banque_AccountAndContactUpdated_BankDeletedByAbbreviation()
        {
            var banques = new BanqueService(host.Address);
            var comptes = new CompteBancaireService(host.Address);
            var contacts = new ContactBanqueService(host.Address);

            // Seeded rows are read, changed locally, then sent back through Update, which returns
            // the stored version.
            Banque banque = banques.GetByAbrege("SUD");
            banque.Intitule = "Caisse du Grand Sud";
            CompteBancaire compte = comptes.GetById(2);
            compte.Intitule = "Compte sud modifié";
            compte.Structure = StructureCompteBancaire.Iban;
            ContactBanque contact = contacts.GetContactBanque(2);
            contact.Prenom = "Pierre";

            Assert.Equal("Caisse du Grand Sud", banques.Update(banque).Intitule);
            Assert.Equal(StructureCompteBancaire.Iban, comptes.Update(compte).Structure);
            Assert.Equal("Pierre", contacts.Update(contact).Prenom);
            // Bank 2 holds only the seeded SUD-EUR account, so the list has one element carrying
            // the updated label.
            Assert.Equal("Compte sud modifié", comptes.GetListByBanque(2).Single().Intitule);
            // The lower-case "sud" still finds the SUD bank, so this lookup ignores case.
            Assert.Equal("Caisse du Grand Sud", banques.BanquesAbrege("sud").Intitule);

            // OUEST has no accounts or contacts in the seed; once deleted it is gone from both the
            // lookup and the full list.
            Assert.True(banques.DeleteByAbrege("OUEST"));
            Assert.Null(banques.GetByAbrege("OUEST"));
            Assert.DoesNotContain(banques.Banques(), o => o.Abrege == "OUEST");
        }

        [Fact]
        public void CompteBancaire_ReadByAbbreviationAndListed()
        {
            var comptes = new CompteBancaireService(host.Address);

            // The seeded Structure value 2 of NORD-EUR reads back as StructureCompteBancaire.Iban.
            CompteBancaire compte = comptes.GetByAbrege("NORD-EUR");

            Assert.Equal("Compte courant", compte.Intitule);
            Assert.Equal(1, compte.IdBanque);
            Assert.Equal(StructureCompteBancaire.Iban, compte.Structure);
            Assert.Contains(comptes.ComptesBancaire(), o => o.Abrege == "NORD-EUR");
            // The insert test adds accounts to a new bank, not to bank 1, so NORD-EUR stays the
            // only match.
            Assert.Equal("NORD-EUR", comptes.GetList(new CriteriaComparison("IdBanque", ComparisonOperator.Equal, 1)).Single().Abrege);
        }

        [Fact]
        public void ModeReglement_ReadByIndiceAndByNameAndListed()
        {
            // Talks to the service contract over a channel instead of a proxy class.
            IModeReglementService modes = host.Channel<IModeReglementService>();

            Assert.Equal("VIR", modes.GetByIndice(2).Code);
            Assert.Equal("Chèque", modes.ModeReglementsById("1").Intitule);
            // The lower-case "virement" matches the seeded "Virement", id 2.
            Assert.Equal(2, modes.ModeReglementsName("virement").Id);
            // The list keeps the seed order.
            Assert.Equal(new[] { "CHQ", "VIR" }, modes.ModeReglements().Select(o => o.Code));
        }

        [Fact]
        public void Taxe_ReadByIdAndCodeAndListed()
        {
            ITaxeService taxes = host.Channel<ITaxeService>();

            // TVAD was seeded with SensTaxe 1 and ProvenanceTaxe 1, which read back as Deductible
            // and Intracommunautaire.
            Taxe deductible = taxes.TaxesById("2");

            Assert.Equal(SensTaxe.Deductible, deductible.SensTaxe);
            Assert.Equal(TypeProvenanceTaxe.Intracommunautaire, deductible.ProvenanceTaxe);
            Assert.Equal(1, taxes.GetByCode("TVA17").Id);
            Assert.Equal("TVAD", taxes.GetById(2).Code);
            // For the arguments (2, 1) the only tax returned is TVAD.
            Assert.Equal(new[] { "TVAD" }, taxes.Taxes(2, 1).Select(o => o.Code));
            // A criteria value can be an enum; TVA17 carries no SensTaxe value, so only TVAD
            // matches.
            Assert.Equal("TVAD", taxes.GetList(new CriteriaComparison("SensTaxe", ComparisonOperator.Equal, SensTaxe.Deductible)).Single().Code);
        }

        [Fact]
        public void UnknownKeys_GiveNull()
        {
            // Unknown keys give null in every service rather than a fault.
            Assert.Null(new BanqueService(host.Address).GetByAbrege("AUCUNE"));
            Assert.Null(new CompteBancaireService(host.Address).GetById(99));
            Assert.Null(new ContactBanqueService(host.Address).GetContactBanque(99));
            Assert.Null(host.Channel<IModeReglementService>().GetByName("Espèces"));
            Assert.Null(host.Channel<ITaxeService>().TaxesByCode("TVA3"));
        }

        [Fact]
        public void ArgumentChecks_ReachTheClientAsFaults()
        {
            var banques = new BanqueService(host.Address);
            var comptes = new CompteBancaireService(host.Address);
            var contacts = new ContactBanqueService(host.Address);

            // A blank " " counts as missing, so the message says "obligatoire".
            Assert.Equal("Le paramètre \"abrege\" est obligatoire", Assert.Throws<FaultException>(() => banques.GetByAbrege(" ")).Message);
            Assert.Equal("Le paramètre \"abregeBanque\" est obligatoire", Assert.Throws<FaultException>(() => banques.DeleteByAbrege("")).Message);
            // An id of 0 also counts as missing.
            Assert.Equal("Le paramètre \"idBanque\" est obligatoire", Assert.Throws<FaultException>(() => banques.DeleteById(0)).Message);
            Assert.Equal("Le paramètre \"banque\" est obligatoire", Assert.Throws<FaultException>(() => banques.Insert(null)).Message);
            // Text that does not parse as an id gives "n'est pas valide", while "0" parses and is
            // then treated as missing.
            Assert.Equal("Le paramètre \"idBanque\" n'est pas valide", Assert.Throws<FaultException>(() => comptes.ComptesBancaireByBanque("un")).Message);
            Assert.Equal("Le paramètre \"idBanque\" est obligatoire", Assert.Throws<FaultException>(() => comptes.ComptesBancaireByBanque("0")).Message);
            Assert.Equal("Le paramètre \"compteBancaire\" est obligatoire", Assert.Throws<FaultException>(() => comptes.Update(null)).Message);
            Assert.Equal("Le paramètre \"idContact\" est obligatoire", Assert.Throws<FaultException>(() => contacts.GetContactBanque(0)).Message);
            // Here the empty string fails parsing and is reported as not valid, unlike the empty
            // abbreviation above, which is reported as missing.
            Assert.Equal("Le paramètre \"idBanque\" n'est pas valide", Assert.Throws<FaultException>(() => contacts.ContactsBanqueByIdBanque("")).Message);
            // A numeric string can still be rejected as not valid.
            Assert.Equal("Le paramètre \"id\" n'est pas valide", Assert.Throws<FaultException>(() => host.Channel<IModeReglementService>().ModeReglementsById("40000")).Message);
            Assert.Equal("Le paramètre \"name\" est obligatoire", Assert.Throws<FaultException>(() => host.Channel<IModeReglementService>().GetByName(" ")).Message);
            Assert.Equal("Le paramètre \"id\" n'est pas valide", Assert.Throws<FaultException>(() => host.Channel<ITaxeService>().TaxesById("abc")).Message);
            Assert.Equal("Le paramètre \"code\" est obligatoire", Assert.Throws<FaultException>(() => host.Channel<ITaxeService>().GetByCode("")).Message);
        }
    }
}
