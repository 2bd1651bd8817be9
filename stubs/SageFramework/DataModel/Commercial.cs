// Part of the accounting framework stand-in (see SageManager.cs): data-model types of the
// commercial reference lists, item families and ranges, calendars and the database structure,
// with the members that the mappers copy by name.
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;

namespace Veldevo.SageFramework.DataModel
{
    /// <summary>
    /// An accounting category; the purchase, sales and stock categories are three lists of it.
    /// </summary>
    public class CategorieComptable
    {
        public short Id { get; set; }
        public string Intitule { get; set; }
    }

    public class CategorieTarifaire
    {
        public short Id { get; set; }
        public string Intitule { get; set; }
    }

    public class ConditionLivraison
    {
        public short Id { get; set; }
        public string Intitule { get; set; }
    }

    public class ModeExpedition
    {
        public short Id { get; set; }
        public string Intitule { get; set; }
        public bool EstTypeLigneFrais { get; set; }
        public WebServices100.Model.DataContract.TypeFrancoModeExpedition TypeFranco { get; set; }
        public bool EstTypeLigneFranco { get; set; }
        public WebServices100.Model.DataContract.TypeFraisModeExpedition TypeFrais { get; set; }
        public WebServices100.Model.DataContract.TypePrix TypeCalcul { get; set; }
    }

    public class SoucheAchat
    {
        public short Id { get; set; }
        public string Intitule { get; set; }
        public bool EstValide { get; set; }
        public string CodeJournal { get; set; }
        public string CodeJournalSituation { get; set; }
        // The next number of each document type the souche numbers.
        public Dictionary<TypeDocument, string> NumerosSuivants { get; set; }
    }

    public class SoucheVente
    {
        public int Id { get; set; }
        public string Intitule { get; set; }
        public bool EstValide { get; set; }
        public string CodeJournal { get; set; }
        public string CodeJournalSituation { get; set; }
        // The next number of each document type the souche numbers.
        public Dictionary<TypeDocument, string> NumerosSuivants { get; set; }
    }

    public class SoucheInterne
    {
        public int Id { get; set; }
        public string Intitule { get; set; }
        public bool EstValide { get; set; }
        // The next number of each document type the souche numbers.
        public Dictionary<TypeDocument, string> NumerosSuivants { get; set; }
    }

    public class Famille
    {
        public string Code { get; set; }
        public string Intitule { get; set; }
        public TypeFamille TypeFamille { get; set; }
    }

    public class Gamme
    {
        public short Id { get; set; }
        public string Intitule { get; set; }
    }

    /// <summary>
    /// A value of the first or second range (NumeroGamme 1 or 2) of an article.
    /// </summary>
    public class GammeArticle
    {
        public int Id { get; set; }
        public string Intitule { get; set; }
        public string RefArticle { get; set; }
        public short NumeroGamme { get; set; }
    }

    public class CombinaisonGammeArticle
    {
        public string RefArticle { get; set; }
        public int IdGamme1 { get; set; }
        public int IdGamme2 { get; set; }
    }

    public class Calendrier
    {
        public int Id { get; set; }
        public string Intitule { get; set; }
        public PremierJourSemaine PremierJourSemaine { get; set; }
        public PremiereSemaineAnnee PremiereSemaineAnnee { get; set; }
        public JoursCochable JoursOuvres { get; set; }
        public JoursCochable JoursCommande { get; set; }
        public JoursCochable JoursLivraison { get; set; }
        public string Createur { get; set; }
        public DateTime DateModification { get; set; }
        public DateTime DateCreation { get; set; }
        public string UtilisateurCreateur { get; set; }
    }

    /// <summary>
    /// What the company's database holds: whether its commercial part is installed.
    /// </summary>
    public class DatabaseStructure
    {
        public bool GescomInstalled { get; set; }
    }
}
