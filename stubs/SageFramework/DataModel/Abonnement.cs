// Part of the accounting framework stand-in (see SageManager.cs): data-model types of the
// subscriptions, with the members that the mappers copy by name.
using System.Collections.Generic;
using WebServices100.Model.DataContract;

namespace Veldevo.SageFramework.DataModel
{
    public class Abonnement
    {
        public int Id { get; set; }
        public string NumeroTiers { get; set; }
        public AbonnementType AbonnementType { get; set; }
        public AbonnementTypeTiers AbonnementTypeTiers { get; set; }
        public AbonnementSourceGeneration SourceCategorieComptable { get; set; }
        public AbonnementSourceContact SourceContact { get; set; }
        public AbonnementSourceGeneration SourceDepot { get; set; }
        public AbonnementSourceGeneration SourceEcheance { get; set; }
        public AbonnementSourceGeneration SourceEntete { get; set; }
        public AbonnementSourceGeneration SourceEscompte { get; set; }
        public AbonnementSourceGeneration SourceRemise { get; set; }
        public AbonnementSourceGeneration SourceRepresentant { get; set; }
        public AbonnementSourceGeneration SourceTarif { get; set; }
        public AbonnementDureeDelaiPreavis TypeDelaiPreavis { get; set; }
        public AbonnementTypeDuree TypeDureeAbonnement { get; set; }
        public AbonnementDateReference TypeGeneration { get; set; }
        public AbonnementTypeLivraison TypeLivraison { get; set; }
        public AbonnementTypePeriodicite TypePeriodicite { get; set; }
        public AbonnementReconduction TypeReconduction { get; set; }
    }

    public class AbonnementEntete
    {
        public int IdAbonnement { get; set; }
        public LangueSage Langue { get; set; }
        public AbonnementCalculEcheance BaseCalculEcheances { get; set; }
        public ListInfoLibre InfosLibres { get; set; }
    }

    public abstract class AbonnementLigne
    {
        public int Id { get; set; }
        public int IdAbonnement { get; set; }
        public ReconductionLigne Reconduction { get; set; }
        public ListInfoLibre InfosLibres { get; set; }
    }

    public class AbonnementLigneArticle : AbonnementLigne
    {
        public string RefArticle { get; set; }
        public WebServices100.Model.DataContract.TypePrix LigneTTC { get; set; }
        public PeriodiciteLigne Periodicite { get; set; }
        public AbonnementProrataLigne Prorata { get; set; }
        public AbonnementTypeRemise RemiseType1 { get; set; }
        public AbonnementTypeRemise RemiseType2 { get; set; }
        public AbonnementTypeRemise RemiseType3 { get; set; }
    }

    public class AbonnementLigneTexte : AbonnementLigne
    {
    }

    public class AbonnementLigneTotal : AbonnementLigne
    {
    }

    public class AbonnementPeriode
    {
        public int Id { get; set; }
        public int IdAbonnement { get; set; }
        public AbonnementEtatPeriodicite AbonnementEtatPeriodicite { get; set; }
    }

    public class MotifResiliation
    {
        public int Id { get; set; }
        public string Intitule { get; set; }
    }

    public class ParametresInsertAbonnement
    {
    }

    public class ParametresUpdateAbonnement
    {
    }

    /// <summary>
    /// The payment conditions of one subscription, as the store keeps them.
    /// </summary>
    public class AbonnementConditionReglement
    {
        public int IdAbonnement { get; set; }
        public List<ConditionReglement> Conditions { get; set; }
    }
}
