/*
 * Runs the subscription service end to end through its client proxy, against a host seeded from
 * JSON. The seed holds four subscriptions with ids 1 to 4; rows 2 and 3, with AbonnementType 1,
 * are the ones the model lists return. Subscription 1 also gets a header, two lines, a period and
 * a payment condition, and there are two termination reasons. Every test shares one AbonnementHost
 * through xUnit's class fixture, so rows inserted by one test stay visible to the others, and the
 * order of the tests is not fixed. Each test therefore inserts its own subscription and checks
 * only that id, or reads seeded rows no test changes. Argument checks and missing rows must reach
 * the client as FaultException with the exact message.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using WebServices100.Model.DataContract;
using Xunit;
using AbonnementService = WebServices100.Proxy.AbonnementService;

namespace WebServices100.Tests
{
    /// <summary>
    /// Seed rows are grouped by entity name, with enum fields given as numbers; for example,
    /// subscription 4 has TypePeriodicite 1, which the ordering test relies on.
    /// </summary>
    public class AbonnementHost : TestHost
    {
        public AbonnementHost() : base("""
            {
              "Abonnement": [
                { "Id": 1, "NumeroTiers": "CLI001", "AbonnementType": 0, "AbonnementTypeTiers": 0, "TypePeriodicite": 2 },
                { "Id": 2, "NumeroTiers": "", "AbonnementType": 1, "AbonnementTypeTiers": 0, "TypePeriodicite": 3 },
                { "Id": 3, "NumeroTiers": "", "AbonnementType": 1, "AbonnementTypeTiers": 1, "TypePeriodicite": 2 },
                { "Id": 4, "NumeroTiers": "FOU001", "AbonnementType": 0, "AbonnementTypeTiers": 1, "TypePeriodicite": 1 }
              ],
              "AbonnementEntete": [ { "IdAbonnement": 1, "Langue": 1, "BaseCalculEcheances": 1 }, { "IdAbonnement": 4 } ],
              "AbonnementLigneArticle": [ { "Id": 1, "IdAbonnement": 1, "Prorata": 2 } ],
              "AbonnementLigneTexte": [ { "Id": 2, "IdAbonnement": 1 } ],
              "AbonnementPeriode": [ { "Id": 1, "IdAbonnement": 1, "AbonnementEtatPeriodicite": 1 } ],
              "AbonnementConditionReglement": [ { "IdAbonnement": 1, "Conditions": [ { "IdReglement": 2, "NbJour": 30, "ValeurRepartition": 100 } ] } ],
              "MotifResiliation": [ { "Id": 1, "Intitule": "Déménagement" }, { "Id": 2, "Intitule": "Tarif" } ]
            }
            """, null, "AbonnementService")
        {
        }
    }

    public class AbonnementTests : IClassFixture<AbonnementHost>
    {
        private readonly AbonnementHost host;

        public AbonnementTests(AbonnementHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// Inserts subscription CLI002 with a header and two lines, an article line and then a text
        /// line, none of which sets IdAbonnement, and returns the new id. Callers rely on the lines
        /// being read back in this order: index 0 is the article line and index 1 the text line.
        /// </summary>
        private int InsertAbonnement(AbonnementService abonnements)
        {
            return abonnements.Insert(
                new Abonnement { NumeroTiers = "CLI002", AbonnementTypeTiers = AbonnementTypeTiers.Client, TypePeriodicite = AbonnementTypePeriodicite.Mois },
                new AbonnementEntete { Langue = LangueSage.Langue1, BaseCalculEcheances = AbonnementCalculEcheance.DateFinPeriode },
                new List<AbonnementLigne> { new AbonnementLigneArticle { Prorata = AbonnementProrataLigne.Jour, RemiseType1 = AbonnementTypeRemise.Montant }, new AbonnementLigneTexte { Reconduction = ReconductionLigne.NonReconduite } });
        }

        [Fact]
        public void Abonnement_InsertedWithTwoLines_ReadBackWithHeaderAndLines()
        {
            var abonnements = new AbonnementService(host.Address);

            int id = InsertAbonnement(abonnements);

            // Seeded ids stop at 4, so a new subscription must get a higher one; the exact value
            // depends on how many other tests inserted before this one.
            Assert.True(id > 4);
            Assert.Equal("CLI002", abonnements.GetAbonnementById(id).NumeroTiers);
            AbonnementEntete entete = abonnements.GetEnteteByIdAbonnement(id);
            Assert.Equal(LangueSage.Langue1, entete.Langue);
            Assert.Equal(AbonnementCalculEcheance.DateFinPeriode, entete.BaseCalculEcheances);
            IList<AbonnementLigne> lignes = abonnements.GetListAbonnementLigneByIdAbonnement(id);
            // Lines come back as their derived types, in insertion order; Assert.IsType fails if a
            // line arrives as a plain AbonnementLigne.
            Assert.Equal(AbonnementTypeRemise.Montant, Assert.IsType<AbonnementLigneArticle>(lignes[0]).RemiseType1);
            Assert.Equal(ReconductionLigne.NonReconduite, Assert.IsType<AbonnementLigneTexte>(lignes[1]).Reconduction);
            // The inserted lines left IdAbonnement unset, so the service must fill it with the new
            // subscription's id.
            Assert.All(lignes, o => Assert.Equal(id, o.IdAbonnement));
        }

        [Fact]
        public void Update_ChangesTheSubscriptionItsHeaderAndLines_AndAddsLines()
        {
            var abonnements = new AbonnementService(host.Address);
            int id = InsertAbonnement(abonnements);
            Abonnement abonnement = abonnements.GetAbonnementById(id);
            // Each part is read back, changed on the client and sent through its own update call;
            // Update and UpdateEnteteAbonnement return the stored object, which is checked before
            // rereading.
            abonnement.TypeReconduction = AbonnementReconduction.Tacite;
            AbonnementEntete entete = abonnements.GetEnteteByIdAbonnement(id);
            entete.Langue = LangueSage.Langue2;
            List<AbonnementLigne> lignes = abonnements.GetListAbonnementLigneByIdAbonnement(id).ToList();
            ((AbonnementLigneArticle)lignes[0]).Prorata = AbonnementProrataLigne.Mois;

            Assert.Equal(AbonnementReconduction.Tacite, abonnements.Update(abonnement).TypeReconduction);
            Assert.Equal(LangueSage.Langue2, abonnements.UpdateEnteteAbonnement(entete).Langue);
            abonnements.UpdateLignesAbonnement(lignes);
            // InsertLignes appends a total line after the two existing ones, so on reread it sits
            // at index 2; the second argument is passed as null here.
            abonnements.InsertLignes(new List<AbonnementLigne> { new AbonnementLigneTotal { IdAbonnement = id } }, null);

            Assert.Equal(AbonnementReconduction.Tacite, abonnements.GetAbonnementById(id).TypeReconduction);
            Assert.Equal(LangueSage.Langue2, abonnements.GetEnteteByIdAbonnement(id).Langue);
            IList<AbonnementLigne> relues = abonnements.GetListAbonnementLigneByIdAbonnement(id);
            Assert.Equal(AbonnementProrataLigne.Mois, ((AbonnementLigneArticle)relues[0]).Prorata);
            Assert.IsType<AbonnementLigneTotal>(relues[2]);
        }

        [Fact]
        public void Historique_DefinedReadAndPeriodsDeleted()
        {
            var abonnements = new AbonnementService(host.Address);
            int id = InsertAbonnement(abonnements);

            // Two periods are stored for the new subscription and read back in the same order, the
            // first keeping its Genere state.
            abonnements.DefinirHistorique(id, new List<AbonnementPeriode> { new AbonnementPeriode { AbonnementEtatPeriodicite = AbonnementEtatPeriodicite.Genere }, new AbonnementPeriode() });
            IList<AbonnementPeriode> periodes = abonnements.GetHistoriqueByIdAbonnement(id);

            Assert.Equal(2, periodes.Count);
            Assert.Equal(AbonnementEtatPeriodicite.Genere, periodes[0].AbonnementEtatPeriodicite);
            // Deleting by period id removes only that period, so the single remaining one must be
            // the second.
            abonnements.DeleteAbonnementsPeriodes(new List<int> { periodes[0].Id });
            Assert.Equal(periodes[1].Id, abonnements.GetHistoriqueByIdAbonnement(id).Single().Id);
        }

        [Fact]
        public void ConditionReglement_DefinedThenRead()
        {
            var abonnements = new AbonnementService(host.Address);
            int id = InsertAbonnement(abonnements);

            IList<ConditionReglement> definies = abonnements.DefinirConditionReglement(id, new List<ConditionReglement> { new ConditionReglement { IdReglement = 1, NbJour = 45, TypeRepartition = TypeRepartitionReglement.Equilibre } });

            Assert.Equal(45, definies.Single().NbJour);
            Assert.Equal(TypeRepartitionReglement.Equilibre, abonnements.GetConditionReglementByIdAbonnement(id).Single().TypeRepartition);
            // The string-id variant reads subscription 1's seeded condition, with NbJour 30, not
            // the one just defined for the new subscription.
            Assert.Equal(30, abonnements.ConditionReglementByIdAbonnement("1").Single().NbJour);
            // PostJson sends a raw JSON request, with idAbonnement as a string, to the
            // ConditionReglementByIdAbonnement operation. The body must be a JSON array whose
            // first object begins with IdReglement and then TypeConditionReglement, so renaming or
            // reordering those members changes what this expects.
            Assert.StartsWith("[{\"IdReglement\":2,\"TypeConditionReglement\":", host.PostJson("AbonnementService", "ConditionReglementByIdAbonnement", "{\"idAbonnement\":\"1\"}").Body);
        }

        [Fact]
        public void Lists_FilteredSortedAndPaged()
        {
            var abonnements = new AbonnementService(host.Address);

            // With both arguments 2, the expected ids 3 and 4 are the third and fourth seeded
            // rows; subscriptions inserted by other tests get ids above 4.
            Assert.Equal(new[] { 3, 4 }, abonnements.AbonnementList(2, 2).Select(o => o.Id));
            var criteria = new CriteriaComparison("NumeroTiers", ComparisonOperator.Equal, "FOU001");
            // Only seeded row 4 has NumeroTiers FOU001.
            Assert.Equal(4, abonnements.GetAbonnementList(criteria).Single().Id);
            // Row 4 has the lowest seeded TypePeriodicite, 1, so it comes first in ascending order
            // on that property; the criteria argument may be null.
            Assert.Equal(4, abonnements.GetAbonnementList(null, new List<Order> { new Order("TypePeriodicite", OrderType.Ascending) }).First().Id);
            Assert.Equal(new[] { "Déménagement", "Tarif" }, abonnements.GetMotifResiliationList().Select(o => o.Intitule));
        }

        [Fact]
        public void Modeles_ListedByTiersType_FromTheEnumOrItsName()
        {
            var abonnements = new AbonnementService(host.Address);

            // Row 2 has AbonnementTypeTiers 0 and row 3 has 1, so Client gives 2 and Fournisseur
            // gives 3. InsertAbonnement leaves AbonnementType unset, and Single requires that
            // those inserted subscriptions do not show up here.
            Assert.Equal(2, abonnements.GetModeleAbonnementListByTypeTiers(AbonnementTypeTiers.Client).Single().Id);
            // The string overload takes the enum member name; the argument test shows that the
            // lowercase "client" is rejected.
            Assert.Equal(3, abonnements.ModelesAbonnementByTypeTiers("Fournisseur").Single().Id);
        }

        [Fact]
        public void StringIds_ReadTheDataFileSubscription()
        {
            var abonnements = new AbonnementService(host.Address);

            Assert.Equal(AbonnementCalculEcheance.DateFinPeriode, abonnements.EnteteAbonnementByIdAbonnement("1").BaseCalculEcheances);
            Assert.Equal(new[] { 1, 2 }, abonnements.ListAbonnementLigneByIdAbonnement("1").Select(o => o.Id));
            Assert.Equal(AbonnementEtatPeriodicite.Genere, abonnements.HistoriqueByIdAbonnement("1").Single().AbonnementEtatPeriodicite);
        }

        [Fact]
        public void ArgumentChecks_ReachTheClientAsFaults()
        {
            var abonnements = new AbonnementService(host.Address);
            var periodes = new List<AbonnementPeriode> { new AbonnementPeriode() };

            // Insert rejects a null header even when the subscription and a line list are given;
            // one message names all three parameters.
            Assert.Equal("Les paramètres \"abonnement\", \"entete\" et \"ligneList\" sont obligatoires!", Assert.Throws<FaultException>(() => abonnements.Insert(new Abonnement(), null, new List<AbonnementLigne>())).Message);
            Assert.Equal("Le paramètre \"abonnement\" est obligatoire", Assert.Throws<FaultException>(() => abonnements.Update(null)).Message);
            Assert.Equal("Le paramètre \"entete\" est obligatoire", Assert.Throws<FaultException>(() => abonnements.UpdateEnteteAbonnement(null)).Message);
            Assert.Equal("Le paramètre \"lignes\" est obligatoire", Assert.Throws<FaultException>(() => abonnements.UpdateLignesAbonnement(null)).Message);
            // From here, several checks send only the parameter name as the fault message, unlike
            // the sentences above; an empty line list is rejected too.
            Assert.Equal("lignes", Assert.Throws<FaultException>(() => abonnements.InsertLignes(new List<AbonnementLigne>(), null)).Message);
            // With id 0 and null periods, the message names idAbonnement, so the id is checked
            // before the list.
            Assert.Equal("idAbonnement", Assert.Throws<FaultException>(() => abonnements.DefinirHistorique(0, null)).Message);
            Assert.Equal("periodes", Assert.Throws<FaultException>(() => abonnements.DefinirHistorique(1, new List<AbonnementPeriode>())).Message);
            Assert.Equal("idPeriodeAbonnementList", Assert.Throws<FaultException>(() => abonnements.DeleteAbonnementsPeriodes(null)).Message);
            Assert.Equal("idAbonnement", Assert.Throws<FaultException>(() => abonnements.DefinirConditionReglement(0, new List<ConditionReglement> { new ConditionReglement() })).Message);
            Assert.Equal("listConditionReglement", Assert.Throws<FaultException>(() => abonnements.DefinirConditionReglement(1, new List<ConditionReglement>())).Message);
            // "0" parses as a number but is rejected as an id with the bare name, whereas "12a"
            // fails to parse and gets the "n'est pas valide" sentence.
            Assert.Equal("idAbonnement", Assert.Throws<FaultException>(() => abonnements.ConditionReglementByIdAbonnement("0")).Message);
            Assert.Equal("Le paramètre \"idAbonnement\" n'est pas valide", Assert.Throws<FaultException>(() => abonnements.EnteteAbonnementByIdAbonnement("12a")).Message);
            Assert.Equal("Le paramètre \"abonnementTypeTiers\" n'est pas valide", Assert.Throws<FaultException>(() => abonnements.ModelesAbonnementByTypeTiers("client")).Message);
        }

        [Fact]
        public void UnknownId_GivesNullOrEmpty_OrAFaultWhereTheCodeNeedsTheRow()
        {
            var abonnements = new AbonnementService(host.Address);

            // For an unknown id, reads give null or an empty list, but the header read and Update
            // need the row and fault instead; only Update's message is pinned.
            Assert.Null(abonnements.GetAbonnementById(99));
            Assert.Empty(abonnements.GetListAbonnementLigneByIdAbonnement(99));
            Assert.Empty(abonnements.GetHistoriqueByIdAbonnement(99));
            Assert.Throws<FaultException>(() => abonnements.GetEnteteByIdAbonnement(99));
            Assert.Equal("Abonnement introuvable.", Assert.Throws<FaultException>(() => abonnements.Update(new Abonnement { Id = 99 })).Message);
        }
    }
}
