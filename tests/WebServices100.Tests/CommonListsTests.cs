/*
 * Covers the shared reference lists through proxies, typed channels and JSON posts to the REST
 * side. These are countries, currencies, the file's currency and fiscal periods, payment models,
 * periodicities, preferences, risks, contact services and types, and statistics. One
 * CommonListsHost seeds all of them and is shared by every test in CommonListsTests, so the two
 * statistic inserts add to the same table. TokenTests runs a separate host started with a token.
 * It checks that SOAP calls made without the token or with another one fault, and that REST calls
 * made without it get 401.
 */
using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using WebServices100.Model.DataContract;
using WebServices100.Proxy;
using WebServices100.ServiceContracts.ServiceContract;
using Xunit;

namespace WebServices100.Tests
{
    /// <summary>
    /// Starts ten services from one seed, with no token.
    /// </summary>
    public class CommonListsHost : TestHost
    {
        public CommonListsHost() : base("""
            {
              "Pays": [ { "Intitule": "France", "Code": "FR", "CodeIso": "FRA", "EstSepa": true }, { "Intitule": "Suisse", "Code": "CH", "EstSepa": false } ],
              "Devise": [ { "Id": 1, "Intitule": "Euro" }, { "Id": 2, "Intitule": "Dollar US" } ],
              "Dossier": [ { "IdDevise": 1 } ],
              "Periode": [ { "Debut": "2026-01-01", "Fin": "2026-12-31" }, { "Debut": "2025-01-01", "Fin": "2025-12-31", "EstCloturee": true } ],
              "ModeleReglement": [ { "Id": 1, "Intitule": "Comptant" }, { "Id": 2, "Intitule": "30 jours fin de mois" } ],
              "Periodicite": [ { "Id": 1, "Intitule": "Mensuelle" }, { "Id": 2, "Intitule": "Annuelle" } ],
              "Preferences": [ { "UnitePoids": 2 } ],
              "Risque": [ { "Id": 1, "Intitule": "Bon", "Action": 0 }, { "Id": 2, "Intitule": "Bloqué", "Action": 2 } ],
              "ServiceContact": [ { "Id": 1, "Intitule": "Direction" }, { "Id": 2, "Intitule": "Comptabilité" } ],
              "TypeContact": [ { "Id": 1, "Intitule": "Facturation" }, { "Id": 2, "Intitule": "Livraison" } ],
              "Statistique": [ { "Id": 1, "Intitule": "Région" }, { "Id": 2, "Intitule": "Secteur" } ]
            }
            """, null, "DeviseService", "DossierService", "ModeleReglementService", "PaysService", "PeriodiciteService", "PreferencesService", "RisqueService", "ServiceContactService", "StatistiqueService", "TypeContactService")
        {
        }
    }

    public class CommonListsTests : IClassFixture<CommonListsHost>
    {
        private readonly CommonListsHost host;

        public CommonListsTests(CommonListsHost host)
        {
            this.host = host;
        }

        [Fact]
        public void Pays_ListsTheCountries()
        {
            // GetList keeps seed order; only France was seeded with a CodeIso and EstSepa true.
            var pays = new PaysService(host.Address).GetList();

            Assert.Equal(new[] { "France", "Suisse" }, pays.Select(o => o.Intitule));
            Assert.Equal("FRA", pays[0].CodeIso);
            Assert.True(pays[0].EstSepa);
        }

        [Fact]
        public void Devise_ReadByIndiceAndListed()
        {
            IDeviseService devises = host.Channel<IDeviseService>();

            Assert.Equal("Dollar US", devises.GetByIndice(2).Intitule);
            Assert.Equal(2, devises.GetList().Count);
            // Index 9 is not seeded, so the lookup gives null.
            Assert.Null(devises.GetByIndice(9));
        }

        [Fact]
        public void Dossier_GivesCurrencyAndFiscalYears()
        {
            var dossier = new DossierService(host.Address);

            // The single Dossier row points at currency 1, Euro.
            Assert.Equal("Euro", dossier.GetDeviseDossier().Intitule);
            // Periods were seeded 2026 first, yet come back ordered by start, 2025 then 2026.
            Assert.Equal(new[] { 2025, 2026 }, dossier.GetExercices().Select(o => o.Debut.Year));
            // 2025-06-01 falls in the 2025 period, the one seeded with EstCloturee true.
            Assert.True(dossier.GetExerciceByDate(new DateTime(2025, 6, 1)).EstCloturee);
            // The date string "2026-03-15" is parsed and falls in the 2026 period, which ends on
            // 2026-12-31.
            Assert.Equal(new DateTime(2026, 12, 31), dossier.ExercicesDate("2026-03-15").Fin);
        }

        [Fact]
        public void ModeleReglement_ReadByIndiceAndByName()
        {
            var modeles = new ModeleReglementService(host.Address);

            Assert.Equal("Comptant", modeles.GetByIndice(1).Intitule);
            // Name lookup ignores case: the upper-case text finds model 2.
            Assert.Equal(2, modeles.GetByName("30 JOURS FIN DE MOIS").Id);
            Assert.Equal(2, modeles.GetList().Count);
        }

        [Fact]
        public void Periodicite_ReadOverTheProxyStreamedChannel()
        {
            var periodicites = new PeriodiciteService(host.Address);

            Assert.Equal(new[] { "Mensuelle", "Annuelle" }, periodicites.GetList().Select(o => o.Intitule));
            Assert.Equal("Annuelle", periodicites.PeriodiciteIndice("2").Intitule);
        }

        [Fact]
        public void Preferences_GivesTheWeightUnit()
        {
            // The seeded UnitePoids 2 reads back as Kilogramme.
            Assert.Equal(UnitePoids.Kilogramme, host.Channel<IPreferencesService>().GetPreferences().UnitePoids);
        }

        [Fact]
        public void Risque_ListsActions()
        {
            var risques = new RisqueService(host.Address);

            // Risk 2 was seeded with Action 2, which reads back as ActionRisque.Bloquer.
            Assert.Equal(ActionRisque.Bloquer, risques.GetList().Single(o => o.Id == 2).Action);
            Assert.Equal("Bon", risques.GetByIndice(1).Intitule);
        }

        [Fact]
        public void ServiceContact_ReadByNameAndIndice()
        {
            var services = new ServiceContactService(host.Address);

            Assert.Equal(2, services.GetByName("Comptabilité").Id);
            // The index is passed as text and parsed by the service.
            Assert.Equal("Direction", services.ServicesContactIndice("1").Intitule);
            Assert.Equal(2, services.ServicesContact().Count);
        }

        [Fact]
        public void TypeContact_ReadByIndiceAndName()
        {
            var types = new TypeContactService(host.Address);

            Assert.Equal("Livraison", types.GetByIndice(2).Intitule);
            Assert.Equal(1, types.TypesContactName("Facturation").Id);
            Assert.Equal(2, types.GetList().Count);
        }

        [Fact]
        public void Statistique_InsertedThenReadBack()
        {
            var statistiques = new StatistiqueService(host.Address);

            Statistique inserted = statistiques.Insert(new Statistique { Intitule = "Canal" });

            // Seeded ids are 1 and 2, so a new row gets a higher one; the REST insert test may
            // already have taken a number, so only "greater than 2" is checked.
            Assert.True(inserted.Id > 2);
            Assert.Equal(inserted.Id, statistiques.GetByName("Canal").Id);
            Assert.Contains(statistiques.GetList(), o => o.Intitule == "Canal");
        }

        [Fact]
        public void Rest_ListReadWithJsonPost()
        {
            // PostJson returns status and body; "{}" is an empty request object, matching
            // GetList's call with no arguments.
            var (status, body) = host.PostJson("PaysService", "GetList", "{}");

            Assert.Equal(HttpStatusCode.OK, status);
            // The body holds JSON members with no spaces around the colon.
            Assert.Contains("\"Intitule\":\"France\"", body);
            Assert.Contains("\"Code\":\"CH\"", body);
        }

        [Fact]
        public void Rest_WrappedRequestOfTwoParameters_OneLeftOut()
        {
            // The body wraps the argument under the parameter name "statistique" and names nothing
            // else, yet the call succeeds and the row is saved.
            var (status, body) = host.PostJson("StatistiqueService", "Insert", "{\"statistique\":{\"Intitule\":\"Web\"}}");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"Intitule\":\"Web\"", body);
            // Reading back over SOAP shows that the REST insert reached the same store.
            Assert.Equal("Web", new StatistiqueService(host.Address).GetByName("Web").Intitule);
        }

        [Fact]
        public void UnknownKeys_GiveNull()
        {
            Assert.Null(new ModeleReglementService(host.Address).GetByName("Inconnu"));
            Assert.Null(new TypeContactService(host.Address).GetByIndice(7));
            // 2030-01-01 lies outside both seeded periods.
            Assert.Null(new DossierService(host.Address).GetExerciceByDate(new DateTime(2030, 1, 1)));
        }

        [Fact]
        public void ArgumentChecks_ReachTheClientAsFaults()
        {
            // Index 0 counts as missing.
            Assert.Equal("Le paramètre \"indice\" est obligatoire", Assert.Throws<FaultException>(() => new PeriodiciteService(host.Address).GetByIndice(0)).Message);
            Assert.Equal("Le paramètre \"id\" n'est pas valide", Assert.Throws<FaultException>(() => host.Channel<IDeviseService>().DevisesById("abc")).Message);
            Assert.Equal("Le paramètre \"name\" est obligatoire", Assert.Throws<FaultException>(() => new ServiceContactService(host.Address).GetByName(" ")).Message);
            // "hier" does not parse as a date.
            Assert.Equal("Le paramètre \"date\" n'est pas valide", Assert.Throws<FaultException>(() => new DossierService(host.Address).ExercicesDate("hier")).Message);
            Assert.Equal("Le paramètre \"statistique\" est obligatoire", Assert.Throws<FaultException>(() => new StatistiqueService(host.Address).Insert(null)).Message);
        }

        [Fact]
        public void Rest_ArgumentCheckIsAnHttpError()
        {
            // On REST an argument check comes back as HTTP 500, with a body that names the
            // parameter, instead of as a SOAP fault.
            var (status, body) = host.PostJson("RisqueService", "GetByIndice", "{\"indice\":0}");

            Assert.Equal(HttpStatusCode.InternalServerError, status);
            Assert.Contains("indice", body);
        }
    }

    /// <summary>
    /// Uses its own nested host so the token applies only here and the other fixtures stay open.
    /// </summary>
    public class TokenTests : IClassFixture<TokenTests.TokenHost>
    {
        public class TokenHost : TestHost
        {
            /// <summary>
            /// The second argument is the token the host expects; only PaysService is started.
            /// </summary>
            public TokenHost() : base("""{ "Pays": [ { "Intitule": "France" }, { "Intitule": "Suisse" } ] }""", "s3cret", "PaysService")
            {
            }
        }

        private readonly TokenHost host;

        public TokenTests(TokenHost host)
        {
            this.host = host;
        }

        [Fact]
        public void Soap_WithTheTokenPasses_WithoutOrAnotherIsRefused()
        {
            // The proxy constructor takes the token as its second argument; with the matching one
            // the two seeded countries come back.
            Assert.Equal(2, new PaysService(host.Address, "s3cret").GetList().Count);
            // ThrowsAny also accepts types derived from FaultException; a missing token and a
            // wrong one give the same message.
            Assert.Equal("Invalid token", Assert.ThrowsAny<FaultException>(() => new PaysService(host.Address).GetList()).Message);
            Assert.Equal("Invalid token", Assert.ThrowsAny<FaultException>(() => new PaysService(host.Address, "other").GetList()).Message);
        }

        [Fact]
        public void Rest_WithTheTokenPasses_WithoutIsUnauthorized()
        {
            Assert.Equal(HttpStatusCode.OK, host.PostJson("PaysService", "GetList", "{}", "s3cret").Status);
            // Over REST a missing token is answered with 401 instead of a fault.
            Assert.Equal(HttpStatusCode.Unauthorized, host.PostJson("PaysService", "GetList", "{}").Status);
        }
    }
}
