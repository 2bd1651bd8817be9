// Part of the accounting framework stand-in (see SageManager.cs): data-model types of the general
// ledger (accounts, analytic plans, account structures, journals, entries, revision register),
// with the members that the mappers copy by name.
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;

namespace Veldevo.SageFramework.DataModel
{
    public class CompteGeneral
    {
        public string NumeroCompte { get; set; }
        public string Intitule { get; set; }
        public TypeCompte TypeCompte { get; set; }
        public TypeNatureCompte NatureCompte { get; set; }
        public TypeReportCompte ReportCompte { get; set; }
        public ListInfoLibre InfosLibres { get; set; }
    }

    public class CompteAnalytique
    {
        public short IdPlanAnalytique { get; set; }
        public string Section { get; set; }
        public string Intitule { get; set; }
        public TypeCompte TypeCompte { get; set; }
        public ListInfoLibre InfosLibres { get; set; }
    }

    public class PlanAnalytique
    {
        public short Id { get; set; }
        public string Intitule { get; set; }
        public bool EstObligatoire { get; set; }
    }

    /// <summary>
    /// The framework's own structure enums, which the services and mappers reach by casts.
    /// </summary>
    public class StructureCompte
    {
        public bool EstEdi { get; set; }
        public ushort LongueurChampBanque { get; set; }
        public bool ChampBanqueAlphanumerique { get; set; }
        public ushort LongueurChampGuichet { get; set; }
        public bool ChampGuichetAlphanumerique { get; set; }
        public ushort LongueurChampNumeroCompte { get; set; }
        public bool ChampNumeroCompteAlphanumerique { get; set; }
        public ushort LongueurChampCle { get; set; }
        public bool ChampCleAlphanumerique { get; set; }
        public StructureCompteBancaire StructureCompteBancaire { get; set; }
        public CodePaysControleCle CodePaysControleCle { get; set; }
    }

    public class Journal
    {
        public string CodeJournal { get; set; }
        public string Intitule { get; set; }
        public TypeJournal TypeJournal { get; set; }
        public TypeNumerotationPieceJournal TypeNumerotationPiece { get; set; }
        public string CompteGeneral { get; set; }
        public bool EstAnalytique { get; set; }
        public bool EstEnSommeil { get; set; }
        public string Createur { get; set; }
        public DateTime DateModification { get; set; }
        public bool LettrageEnSaisie { get; set; }
        public DateTime DateCreation { get; set; }
        public string UtilisateurCreateur { get; set; }
        public bool EstProtege { get; set; }
        public string LibellePerso { get; set; }
    }

    /// <summary>
    /// An entry of a piece of a journal; its analytic lines are kept in the EcritureAnalytique
    /// table and joined on read.
    /// </summary>
    public class Ecriture
    {
        public int Id { get; set; }
        public string CodeJournal { get; set; }
        public DateTime Date { get; set; }
        public string NumeroPiece { get; set; }
        public string CompteGeneral { get; set; }
        public string NumeroTiers { get; set; }
        public string CodeTaxe { get; set; }
        public string Libelle { get; set; }
        public SensEcriture Sens { get; set; }
        public decimal Montant { get; set; }
        public string Lettrage { get; set; }
        public CessionCreanceEcriture CessionCreance { get; set; }
        public ExtProvenanceEcriture ExtProvenance { get; set; }
        public ListInfoLibre InfosLibres { get; set; }
        public List<EcritureAnalytique> EcrituresAnalytiques { get; set; }

        internal Ecriture Copy()
        {
            return (Ecriture)MemberwiseClone();
        }
    }

    public class EcritureAnalytique
    {
        public int IdEcriture { get; set; }
        public int IdPlanAnalytique { get; set; }
        public string Section { get; set; }
        public decimal Montant { get; set; }
    }

    /// <summary>
    /// A line of the revision register; it belongs to one entry, whose number is its Id.
    /// </summary>
    public class RegistreRevision
    {
        public int Id { get; set; }
        public string Commentaire { get; set; }
    }
}
