// Part of the accounting framework stand-in (see SageManager.cs): third parties of every kind and
// their payment terms, with the members that the mappers copy by name.
using System;
using WebServices100.Model.DataContract;

namespace Veldevo.SageFramework.DataModel
{
    /// <summary>
    /// Kind of a third party, as the framework names it (the services cast to it).
    /// </summary>
    public enum TypeTiers
    {
        Client = 0,
        Fournisseur = 1,
        Salarie = 2,
        Autre = 3
    }

    /// <summary>
    /// A third party; each kind is kept in its own table (data file array Client, Fournisseur,
    /// Salarie or AutreTiers), under one numbering.
    /// </summary>
    public abstract class Tiers
    {
        public string NumeroTiers { get; set; }
        public string Intitule { get; set; }
        public LangueSage Langue { get; set; }
        public ModeControleEnCours ModeControleEnCours { get; set; }
        public ListInfoLibre InfosLibres { get; set; }
        public short IdCategorieTarifaire { get; set; }
        public int IdCollaborateur { get; set; }
    }

    public class Client : Tiers
    {
    }

    public class Fournisseur : Tiers
    {
        public JoursCochable JoursCommande { get; set; }
        public JoursCochable JoursLivraison { get; set; }
    }

    public class Salarie : Tiers
    {
    }

    public class AutreTiers : Tiers
    {
    }

    /// <summary>
    /// A payment term of a third party.
    /// </summary>
    public class ReglementTiers : ConditionReglement
    {
        public string NumeroTiers { get; set; }
    }

    /// <summary>
    /// A payment term of a payment model (ModeleReglement), copied to a third party when the model
    /// is applied to it.
    /// </summary>
    public class ConditionReglementModele : ConditionReglement
    {
        public int IdModeleReglement { get; set; }
    }
}
