/*
 * Exercises the third-party services through their WebServices100.Proxy clients: the four kinds of
 * third party, payment terms, contacts, delivery addresses, bank accounts and staff members, the
 * faults for unknown keys and bad arguments, and one REST call. TiersHost opens only those five
 * services over one seed file shared by every test of the class. New third parties use numbers
 * starting with X, so lists filtered below X see only the seed whatever other tests have added.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using WebServices100.Model.DataContract;
using WebServices100.Proxy;
using Xunit;

namespace WebServices100.Tests
{
    /// <summary>
    /// Seeds two customers, a supplier, an employee and another third party linked to staff member
    /// 1. It adds one contact and one address for CL001, three banks for CL002 and two for FO001
    /// (the first of each main), a staff member and a payment model with one condition, then opens
    /// five services.
    /// </summary>
    public class TiersHost : TestHost
    {
        public TiersHost() : base("""
            {
              "Client": [ { "NumeroTiers": "CL001", "Intitule": "Dupont SA", "Langue": 1 }, { "NumeroTiers": "CL002", "Intitule": "Martin SARL" } ],
              "Fournisseur": [ { "NumeroTiers": "FO001", "Intitule": "Aciers du Nord", "JoursLivraison": { "Lundi": true } } ],
              "Salarie": [ { "NumeroTiers": "SA001", "Intitule": "Durand Paul" } ],
              "AutreTiers": [ { "NumeroTiers": "AU001", "Intitule": "Mairie", "IdCollaborateur": 1 } ],
              "ContactTiers": [ { "Id": 1, "NumeroTiers": "CL001", "Nom": "Dupont", "Prenom": "Anne", "Civilite": 1 } ],
              "AdresseLivraison": [ { "Id": 1, "NumeroTiers": "CL001", "Intitule": "Entrepôt" } ],
              "BanqueTiers": [
                { "Id": 1, "NumeroTiers": "CL002", "EstPrincipale": true, "Structure": 2 }, { "Id": 2, "NumeroTiers": "CL002" }, { "Id": 3, "NumeroTiers": "CL002" },
                { "Id": 4, "NumeroTiers": "FO001", "EstPrincipale": true }, { "Id": 5, "NumeroTiers": "FO001" }
              ],
              "Collaborateur": [ { "Id": 1, "Nom": "Leroy", "Prenom": "Marc" } ],
              "ModeleReglement": [ { "Id": 1, "Intitule": "30 jours fin de mois" } ],
              "ConditionReglementModele": [ { "IdModeleReglement": 1, "IdReglement": 2, "TypeConditionReglement": 1, "NbJour": 30 } ]
            }
            """, null, "TiersService", "ContactTiersService", "AdresseLivraisonService", "BanqueTiersService", "CollaborateurService")
        {
        }
    }

    /// <summary>
    /// One TiersHost serves the whole class, so data changed by one test is seen by the tests that
    /// run after it.
    /// </summary>
    public class TiersTests : IClassFixture<TiersHost>
    {
        private readonly TiersHost host;

        public TiersTests(TiersHost host)
        {
            this.host = host;
        }

        [Fact]
        public void Tiers_EachKindInsertedThenReadByNumberAndByKind()
        {
            var service = new TiersService(host.Address);

            // Insert returns the row typed as the base Tiers; the test checks that it comes back
            // as a Client with its language.
            Tiers client = service.Insert(new Client { NumeroTiers = "XCL01", Intitule = "Nouveau client", Langue = LangueSage.Langue2 });
            service.Insert(new Fournisseur { NumeroTiers = "XFO01", Intitule = "Nouveau fournisseur", JoursCommande = new JoursCochable { Mardi = true } });
            service.Insert(new Salarie { NumeroTiers = "XSA01", Intitule = "Nouveau salarié" });
            service.Insert(new AutresTiers { NumeroTiers = "XAU01", Intitule = "Autre tiers" });

            Assert.Equal(LangueSage.Langue2, Assert.IsType<Client>(client).Langue);
            Assert.IsType<Fournisseur>(service.GetTiers("XFO01"));
            // Looked up with a lower-case number, the customer is still found.
            Assert.Equal("Nouveau client", service.Clients("xcl01").Intitule);
            Assert.True(service.Fournisseurs("XFO01").JoursCommande.Mardi);
            Assert.Equal("Nouveau salarié", service.Salaries("XSA01").Intitule);
            Assert.Equal("Autre tiers", service.AutreTiers("XAU01").Intitule);
            Assert.Contains(service.GetListSalarie(), o => o.NumeroTiers == "XSA01");
            Assert.Contains(service.AutresTiersList(), o => o.NumeroTiers == "XAU01");
        }

        [Fact]
        public void Tiers_ListedOverEveryKindWithCriteriaOrderAndPaging()
        {
            var service = new TiersService(host.Address);
            // All inserted numbers start with X, so this filter keeps only the five seeded third
            // parties.
            var seeded = new CriteriaComparison("NumeroTiers", ComparisonOperator.LessThan, "X");

            List<Tiers> tiers = service.GetList(seeded, new List<Order> { new Order("NumeroTiers", OrderType.Descending) });

            // One list mixes all kinds, each returned as its own derived type and sorted
            // descending by number; the supplier keeps its delivery days.
            Assert.Equal(new[] { "SA001", "FO001", "CL002", "CL001", "AU001" }, tiers.Select(o => o.NumeroTiers));
            Assert.Equal(new[] { typeof(Salarie), typeof(Fournisseur), typeof(Client), typeof(Client), typeof(AutresTiers) }, tiers.Select(o => o.GetType()));
            Assert.True(((Fournisseur)tiers[1]).JoursLivraison.Lundi);
            Assert.Equal(5, service.GetCount(seeded));
            // Sorted ascending, the arguments (2, 1) give the second customer, CL002.
            Assert.Equal("CL002", service.GetListClient(seeded, new List<Order> { new Order("NumeroTiers", OrderType.Ascending) }, 2, 1).Single().NumeroTiers);
        }

        [Fact]
        public void Tiers_UpdatedThenDeleted()
        {
            var service = new TiersService(host.Address);
            service.Insert(new Client { NumeroTiers = "XCL02", Intitule = "Avant" });

            Assert.Equal("Après", service.Update(new Client { NumeroTiers = "XCL02", Intitule = "Après" }).Intitule);
            // The other third party is read, renamed and written back whole. Filtering on
            // IdCollaborateur then still finds it, so its link to staff member 1 survived the
            // update.
            Tiers mairie = service.GetTiers("AU001");
            mairie.Intitule = "Mairie de Metz";
            service.Update(mairie);
            Assert.Equal("AU001", service.GetList(new CriteriaComparison("IdCollaborateur", ComparisonOperator.Equal, 1)).Single().NumeroTiers);
            // After Delete the number reads back as null rather than as a fault.
            Assert.True(service.Delete("XCL02"));
            Assert.Null(service.GetTiers("XCL02"));
        }

        [Fact]
        public void Tiers_PaymentTermsDefinedThenReplacedByAModel()
        {
            var service = new TiersService(host.Address);

            // A condition with no NbJour comes back with 0, and each saved term carries the third
            // party's number.
            IList<ReglementTiers> defined = service.DefinirConditionReglement("CL002", new List<ConditionReglement> { new ConditionReglement { IdReglement = 1 }, new ConditionReglement { IdReglement = 3, NbJour = 60 } });
            Assert.Equal(new short[] { 0, 60 }, defined.Select(o => o.NbJour));
            Assert.All(defined, o => Assert.Equal("CL002", o.NumeroTiers));

            // Applying model 1 replaces both defined terms with the model's single condition: 30
            // days, with the seeded type 1 read back as FinMois.
            service.AppliquerModeleReglement("CL002", 1);
            ReglementTiers applied = service.ConditionReglementByNumeroTiers("CL002").Single();
            Assert.Equal(30, applied.NbJour);
            Assert.Equal(TypeConditionReglement.FinMois, applied.TypeConditionReglement);

            Assert.Equal("Le modèle de règlement [9] est introuvable.", Assert.Throws<FaultException>(() => service.AppliquerModeleReglement("CL002", 9)).Message);
        }

        [Fact]
        public void ContactAndAddress_AddedToANewTiersAndListedByTiers()
        {
            new TiersService(host.Address).Insert(new Client { NumeroTiers = "XCL03", Intitule = "Client livré" });
            var contacts = new ContactTiersService(host.Address);
            var adresses = new AdresseLivraisonService(host.Address);

            // The contact and the address go to a third party inserted by this test, so the lists
            // for that third party hold exactly them.
            ContactTiers contact = contacts.Insert(new ContactTiers { NumeroTiers = "XCL03", Nom = "Martin", Prenom = "Luc", Civilite = Civilite.Monsieur, Email = "luc@example.com" });
            AdresseLivraison adresse = adresses.Insert(new AdresseLivraison { NumeroTiers = "XCL03", Intitule = "Dépôt sud" });

            Assert.Equal("luc@example.com", contact.Email);
            Assert.Equal(new[] { contact.Id }, contacts.GetListByTiers("XCL03").Select(o => o.Id));
            // The contact is also found by name with both names in lower case.
            Assert.Equal(contact.Id, contacts.CheckContactTiers("XCL03", "martin", "luc").Id);
            // The seed already holds address Id 1, so the new address takes another id.
            Assert.NotEqual(1, adresse.Id);
            Assert.Equal(new[] { "Dépôt sud" }, adresses.AdresseLivraisons("XCL03").Select(o => o.Intitule));
            Assert.Equal(adresse.Id, adresses.CheckAdresseLivraison("XCL03", "Dépôt sud").Id);
        }

        [Fact]
        public void ContactTiers_UpdatedThenDeleted()
        {
            var contacts = new ContactTiersService(host.Address);
            // The contact id is passed as text here and as a number in the later calls.
            ContactTiers contact = contacts.ContactTiersList("CL001", "1");

            contact.Fonction = "Acheteuse";
            Assert.Equal("Acheteuse", contacts.Update(contact).Fonction);
            // Only Fonction was changed, and the update keeps the seeded civility, 1, read back as
            // Madame.
            Assert.Equal(Civilite.Madame, contacts.GetContactTiers("CL001", 1).Civilite);
            Assert.True(contacts.Delete("CL001", 1));
            Assert.Empty(contacts.ContactTiersByTiers("CL001"));
            // Deleting an already deleted contact is a fault, not false.
            Assert.Equal("Le contact [1] du tiers [CL001] est introuvable.", Assert.Throws<FaultException>(() => contacts.Delete("CL001", 1)).Message);
        }

        [Fact]
        public void AdresseLivraison_UpdatedThenDeleted()
        {
            var adresses = new AdresseLivraisonService(host.Address);
            AdresseLivraison adresse = adresses.AdresseLivraisonById("CL001", "1");

            adresse.Intitule = "Entrepôt nord";
            Assert.Equal("Entrepôt nord", adresses.Update(adresse).Intitule);
            // Once deleted, the address reads back as null.
            Assert.True(adresses.Delete("CL001", 1));
            Assert.Null(adresses.GetAdresseLivraison("CL001", 1));
        }

        [Fact]
        public void BanqueTiers_InsertedThenUpdated()
        {
            var banques = new BanqueTiersService(host.Address);

            // SA001 has no seeded bank, so after the insert and update it has exactly one, now
            // main.
            BanqueTiers banque = banques.Insert(new BanqueTiers { NumeroTiers = "SA001", Structure = StructureCompteBancaire.Iban });
            Assert.Equal(StructureCompteBancaire.Iban, banques.GetById(banque.Id).Structure);

            banque.Structure = StructureCompteBancaire.Bban;
            banque.EstPrincipale = true;
            Assert.Equal(StructureCompteBancaire.Bban, banques.Update(banque).Structure);
            Assert.True(banques.BanquesTiersByNum("SA001").Single().EstPrincipale);
        }

        [Fact]
        public void BanqueTiers_MainBankDeleted_WithAndWithoutSettingTheFirstAsMain()
        {
            var banques = new BanqueTiersService(host.Address);

            // Deleting CL002's main bank with true makes the first remaining bank (2) main and
            // leaves 3 as it was. Deleting FO001's main bank 4 without that flag leaves bank 5 not
            // main.
            Assert.True(banques.Delete(1, true));
            Assert.Equal(new[] { (2, true), (3, false) }, banques.GetListBanqueTiers("CL002").Select(o => (o.Id, o.EstPrincipale)));

            Assert.True(banques.Delete(4));
            Assert.False(banques.GetListBanqueTiers("FO001").Single().EstPrincipale);
        }

        [Fact]
        public void Collaborateur_InsertedReadUpdatedAndDeleted()
        {
            var collaborateurs = new CollaborateurService(host.Address);

            // The seed has staff member 1 only, so the new one gets Id 2 and the count goes to 2.
            // After the delete, the seeded one is left alone.
            Collaborateur added = collaborateurs.Insert(new Collaborateur { Nom = "Petit", Prenom = "Julie" });
            Assert.Equal(2, added.Id);
            Assert.Equal("Petit", collaborateurs.CollaborateursById("2").Nom);

            added.Prenom = "Juliette";
            Assert.Equal("Juliette", collaborateurs.Update(added).Prenom);
            Assert.Equal(2, collaborateurs.GetCount());
            Assert.True(collaborateurs.Delete(2));
            Assert.Equal(new[] { "Leroy" }, collaborateurs.Collaborateurs().Select(o => o.Nom));
        }

        [Fact]
        public void UnknownTiers_GivesNullOrIsRefused()
        {
            var service = new TiersService(host.Address);

            // Unknown or wrong-kind lookups give null: FO001 exists but is a supplier, so Clients
            // finds nothing.
            Assert.Null(service.GetTiers("INCONNU"));
            Assert.Null(service.Clients("FO001"));
            // Update, delete and child inserts on an unknown number are faults. So is inserting
            // any kind under a number another kind already uses, such as CL001 as an employee.
            Assert.Equal("Client introuvable.", Assert.Throws<FaultException>(() => service.Update(new Client { NumeroTiers = "INCONNU" })).Message);
            Assert.Equal("Le tiers [INCONNU] est introuvable.", Assert.Throws<FaultException>(() => service.Delete("INCONNU")).Message);
            Assert.Equal("Le tiers [CL001] existe déjà.", Assert.Throws<FaultException>(() => service.Insert(new Salarie { NumeroTiers = "CL001" })).Message);
            Assert.Equal("Le tiers [INCONNU] est introuvable.", Assert.Throws<FaultException>(() => new ContactTiersService(host.Address).Insert(new ContactTiers { NumeroTiers = "INCONNU", Nom = "Personne" })).Message);
            Assert.Equal("Le tiers [INCONNU] est introuvable.", Assert.Throws<FaultException>(() => new BanqueTiersService(host.Address).Insert(new BanqueTiers { NumeroTiers = "INCONNU" })).Message);
        }

        [Fact]
        public void ArgumentChecks_ReachTheClientAsFaults()
        {
            // Blank and empty numbers count as missing; a null third party is refused before
            // anything is read.
            Assert.Equal("Le paramètre \"numeroTiers\" est obligatoire", Assert.Throws<FaultException>(() => new TiersService(host.Address).GetTiers(" ")).Message);
            Assert.Equal("Le paramètre \"ctnum\" est obligatoire", Assert.Throws<FaultException>(() => new TiersService(host.Address).Clients("")).Message);
            Assert.Equal("Le paramètre \"tiers\" est obligatoire", Assert.Throws<FaultException>(() => new TiersService(host.Address).Insert(null)).Message);
            // A non-numeric contact id is reported as missing, while a non-numeric address id is
            // reported as not valid.
            Assert.Equal("Le paramètre \"id\" est obligatoire", Assert.Throws<FaultException>(() => new ContactTiersService(host.Address).ContactTiersList("CL001", "un")).Message);
            Assert.Equal("Le paramètre \"numeroTiers\" est obligatoire", Assert.Throws<FaultException>(() => new AdresseLivraisonService(host.Address).AdresseLivraisons(" ")).Message);
            Assert.Equal("Le paramètre \"currentId\" n'est pas valide", Assert.Throws<FaultException>(() => new AdresseLivraisonService(host.Address).AdresseLivraisonById("CL001", "x")).Message);
            // Id 0 counts as missing, and 40000 is refused as not valid for a staff member id.
            Assert.Equal("Le paramètre \"id\" est obligatoire", Assert.Throws<FaultException>(() => new BanqueTiersService(host.Address).Delete(0)).Message);
            Assert.Equal("Le paramètre \"id\" n'est pas valide", Assert.Throws<FaultException>(() => new CollaborateurService(host.Address).CollaborateursById("40000")).Message);
        }

        [Fact]
        public void Rest_DerivedTiersCrossesWithItsKind()
        {
            var service = new TiersService(host.Address);
            service.Insert(new Fournisseur { NumeroTiers = "XFO02", Intitule = "Par SOAP" });

            // The JSON carries a __type hint naming Fournisseur, the form WCF's JSON serializer
            // uses for derived types, so the body binds to a supplier. The reply starts with the
            // same hint, and the row stays a Fournisseur when read over SOAP.
            var (status, body) = host.PostJson("TiersService", "Update", "{\"tiers\":{\"__type\":\"Fournisseur:http://www.veldevo.lu/WebServices100\",\"NumeroTiers\":\"XFO02\",\"Intitule\":\"Par REST\"}}");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.StartsWith("{\"__type\":\"Fournisseur:", body);
            Assert.Equal("Par REST", Assert.IsType<Fournisseur>(service.GetTiers("XFO02")).Intitule);
        }
    }
}
