/*
 * Holds the shared, prebuilt PropertyChangedEventArgs that several data contracts pass when they
 * raise PropertyChanged, grouped into one static class per user or group of users. Each field is
 * created once, when its class is first touched, and is then reused by every instance. This works
 * because a PropertyChangedEventArgs carries only its PropertyName, which cannot be changed.
 * Several classes repeat the same names, such as Id, Intitule and Createur. These are distinct
 * objects with equal strings, and because listeners can tell notifications apart only by name,
 * either copy reports the same property.
 */
namespace WebServices100.Model.DataContract
{
    using System.ComponentModel;

    // Shared PropertyChangedEventArgs instances for the contracts that raise their notifications
    // through a helper class. Each field is named after the property it reports, and its
    // PropertyName is that same name. The classes are internal: they are not part of any contract.

    /// <summary>
    /// Used by Journal.
    /// </summary>
    internal static class ProprieteJournal
    {
        /// <summary>
        /// Fourteen entries for Journal. These strings are independent of DataContract
        /// serialization, so renaming a member leaves its string here stale. A notification whose
        /// name matches no property is not picked up by a listener that filters by name.
        /// </summary>
        internal static readonly PropertyChangedEventArgs CodeJournal = new PropertyChangedEventArgs("CodeJournal");
        internal static readonly PropertyChangedEventArgs Intitule = new PropertyChangedEventArgs("Intitule");
        internal static readonly PropertyChangedEventArgs TypeJournal = new PropertyChangedEventArgs("TypeJournal");
        internal static readonly PropertyChangedEventArgs TypeNumerotationPiece = new PropertyChangedEventArgs("TypeNumerotationPiece");
        internal static readonly PropertyChangedEventArgs CompteGeneral = new PropertyChangedEventArgs("CompteGeneral");
        internal static readonly PropertyChangedEventArgs EstAnalytique = new PropertyChangedEventArgs("EstAnalytique");
        internal static readonly PropertyChangedEventArgs EstEnSommeil = new PropertyChangedEventArgs("EstEnSommeil");
        internal static readonly PropertyChangedEventArgs Createur = new PropertyChangedEventArgs("Createur");
        internal static readonly PropertyChangedEventArgs DateModification = new PropertyChangedEventArgs("DateModification");
        /// <summary>
        /// LettrageEnSaisie sits between the two date entries. Field order has no effect, because
        /// each field is reached by its own name and initialized independently of the others.
        /// </summary>
        internal static readonly PropertyChangedEventArgs LettrageEnSaisie = new PropertyChangedEventArgs("LettrageEnSaisie");
        internal static readonly PropertyChangedEventArgs DateCreation = new PropertyChangedEventArgs("DateCreation");
        internal static readonly PropertyChangedEventArgs UtilisateurCreateur = new PropertyChangedEventArgs("UtilisateurCreateur");
        internal static readonly PropertyChangedEventArgs EstProtege = new PropertyChangedEventArgs("EstProtege");
        internal static readonly PropertyChangedEventArgs LibellePerso = new PropertyChangedEventArgs("LibellePerso");
    }

    /// <summary>
    /// Used by StructureCompte.
    /// </summary>
    internal static class ProprieteStructureCompte
    {
        /// <summary>
        /// Eleven entries for StructureCompte, mostly pairs of LongueurChampX and
        /// ChampXAlphanumerique, where X is Banque, Guichet, NumeroCompte or Cle.
        /// </summary>
        internal static readonly PropertyChangedEventArgs EstEdi = new PropertyChangedEventArgs("EstEdi");
        internal static readonly PropertyChangedEventArgs LongueurChampBanque = new PropertyChangedEventArgs("LongueurChampBanque");
        internal static readonly PropertyChangedEventArgs ChampBanqueAlphanumerique = new PropertyChangedEventArgs("ChampBanqueAlphanumerique");
        internal static readonly PropertyChangedEventArgs LongueurChampGuichet = new PropertyChangedEventArgs("LongueurChampGuichet");
        internal static readonly PropertyChangedEventArgs ChampGuichetAlphanumerique = new PropertyChangedEventArgs("ChampGuichetAlphanumerique");
        internal static readonly PropertyChangedEventArgs LongueurChampNumeroCompte = new PropertyChangedEventArgs("LongueurChampNumeroCompte");
        internal static readonly PropertyChangedEventArgs ChampNumeroCompteAlphanumerique = new PropertyChangedEventArgs("ChampNumeroCompteAlphanumerique");
        internal static readonly PropertyChangedEventArgs LongueurChampCle = new PropertyChangedEventArgs("LongueurChampCle");
        internal static readonly PropertyChangedEventArgs ChampCleAlphanumerique = new PropertyChangedEventArgs("ChampCleAlphanumerique");
        /// <summary>
        /// StructureCompteBancaire and CodePaysControleCle stand outside those pairs, and each
        /// still needs its own field.
        /// </summary>
        internal static readonly PropertyChangedEventArgs StructureCompteBancaire = new PropertyChangedEventArgs("StructureCompteBancaire");
        internal static readonly PropertyChangedEventArgs CodePaysControleCle = new PropertyChangedEventArgs("CodePaysControleCle");
    }

    /// <summary>
    /// Used by ModeReglement.
    /// </summary>
    internal static class ProprieteReglement
    {
        /// <summary>
        /// Three entries. Code appears only here among the holders of this file, so a Code
        /// notification has no other cached object to use.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        internal static readonly PropertyChangedEventArgs Intitule = new PropertyChangedEventArgs("Intitule");
        internal static readonly PropertyChangedEventArgs Code = new PropertyChangedEventArgs("Code");
    }

    /// <summary>
    /// Used by PlanAnalytique.
    /// </summary>
    internal static class ProprietePlanAnalytique
    {
        /// <summary>
        /// Three entries for PlanAnalytique. EstObligatoire occurs in no other class of this file.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        internal static readonly PropertyChangedEventArgs Intitule = new PropertyChangedEventArgs("Intitule");
        internal static readonly PropertyChangedEventArgs EstObligatoire = new PropertyChangedEventArgs("EstObligatoire");
    }

    /// <summary>
    /// Used by Periode.
    /// </summary>
    internal static class ProprietePeriode
    {
        /// <summary>
        /// Debut, Fin and EstCloturee appear nowhere else in this file, so Periode depends on this
        /// class alone for them.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Debut = new PropertyChangedEventArgs("Debut");
        internal static readonly PropertyChangedEventArgs Fin = new PropertyChangedEventArgs("Fin");
        internal static readonly PropertyChangedEventArgs EstCloturee = new PropertyChangedEventArgs("EstCloturee");
    }

    /// <summary>
    /// Used by Calendrier, ContactTiers and CriteriaComparison (union of their fields).
    /// </summary>
    internal static class PropertyChangedEventArgsCache
    {
        /// <summary>
        /// Thirty entries form a union shared by three classes, so a field may serve one, two or
        /// all three of them. Deleting or renaming a field means checking every one of those users.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        internal static readonly PropertyChangedEventArgs Intitule = new PropertyChangedEventArgs("Intitule");
        internal static readonly PropertyChangedEventArgs PremierJourSemaine = new PropertyChangedEventArgs("PremierJourSemaine");
        internal static readonly PropertyChangedEventArgs PremiereSemaineAnnee = new PropertyChangedEventArgs("PremiereSemaineAnnee");
        internal static readonly PropertyChangedEventArgs JoursOuvres = new PropertyChangedEventArgs("JoursOuvres");
        /// <summary>
        /// Createur, DateModification, DateCreation and UtilisateurCreateur repeat names also held
        /// in ProprieteJournal and EventArgs. Each copy is a separate object with an equal string.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Createur = new PropertyChangedEventArgs("Createur");
        internal static readonly PropertyChangedEventArgs DateModification = new PropertyChangedEventArgs("DateModification");
        internal static readonly PropertyChangedEventArgs DateCreation = new PropertyChangedEventArgs("DateCreation");
        internal static readonly PropertyChangedEventArgs UtilisateurCreateur = new PropertyChangedEventArgs("UtilisateurCreateur");
        internal static readonly PropertyChangedEventArgs JoursCommande = new PropertyChangedEventArgs("JoursCommande");
        internal static readonly PropertyChangedEventArgs JoursLivraison = new PropertyChangedEventArgs("JoursLivraison");
        internal static readonly PropertyChangedEventArgs NumeroTiers = new PropertyChangedEventArgs("NumeroTiers");
        internal static readonly PropertyChangedEventArgs IdTypeContact = new PropertyChangedEventArgs("IdTypeContact");
        internal static readonly PropertyChangedEventArgs IdServiceContact = new PropertyChangedEventArgs("IdServiceContact");
        internal static readonly PropertyChangedEventArgs Civilite = new PropertyChangedEventArgs("Civilite");
        internal static readonly PropertyChangedEventArgs Nom = new PropertyChangedEventArgs("Nom");
        internal static readonly PropertyChangedEventArgs Prenom = new PropertyChangedEventArgs("Prenom");
        internal static readonly PropertyChangedEventArgs Fonction = new PropertyChangedEventArgs("Fonction");
        internal static readonly PropertyChangedEventArgs Telephone = new PropertyChangedEventArgs("Telephone");
        internal static readonly PropertyChangedEventArgs Gsm = new PropertyChangedEventArgs("Gsm");
        internal static readonly PropertyChangedEventArgs Fax = new PropertyChangedEventArgs("Fax");
        internal static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");
        internal static readonly PropertyChangedEventArgs LinkedIn = new PropertyChangedEventArgs("LinkedIn");
        internal static readonly PropertyChangedEventArgs Facebook = new PropertyChangedEventArgs("Facebook");
        internal static readonly PropertyChangedEventArgs Skype = new PropertyChangedEventArgs("Skype");
        internal static readonly PropertyChangedEventArgs CbMarq = new PropertyChangedEventArgs("CbMarq");
        internal static readonly PropertyChangedEventArgs FieldName = new PropertyChangedEventArgs("FieldName");
        internal static readonly PropertyChangedEventArgs Operator = new PropertyChangedEventArgs("Operator");
        internal static readonly PropertyChangedEventArgs Value = new PropertyChangedEventArgs("Value");
        internal static readonly PropertyChangedEventArgs CaseSensitive = new PropertyChangedEventArgs("CaseSensitive");
    }

    /// <summary>
    /// Used by SoucheAchat, SoucheVente, SoucheInterne, Reglement and PrixUnitaireLigneArticleParams.
    /// Those files import System inside the namespace block; a type declared in this namespace
    /// takes precedence over the using directive, so their EventArgs.X binds here.
    /// </summary>
    internal static class EventArgs
    {
        /// <summary>
        /// Thirty entries. This class lives in WebServices100.Model.DataContract, so any code in
        /// that namespace that writes EventArgs unqualified reaches this class rather than
        /// System.EventArgs, whether System is imported inside or outside the namespace block.
        /// Deriving from EventArgs there would not compile, because a static class cannot be a base
        /// class, so System.EventArgs must be written in full in that case.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Intitule = new PropertyChangedEventArgs("Intitule");
        internal static readonly PropertyChangedEventArgs EstValide = new PropertyChangedEventArgs("EstValide");
        internal static readonly PropertyChangedEventArgs CodeJournal = new PropertyChangedEventArgs("CodeJournal");
        internal static readonly PropertyChangedEventArgs CodeJournalSituation = new PropertyChangedEventArgs("CodeJournalSituation");
        /// <summary>
        /// Intitule, Id, CodeJournal, NumeroTiers and the four creation and modification names also
        /// appear in other holders of this file. The copies are separate objects with equal
        /// PropertyName, so a class may use either one without any difference to listeners.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        internal static readonly PropertyChangedEventArgs TypeDocument = new PropertyChangedEventArgs("TypeDocument");
        internal static readonly PropertyChangedEventArgs NumeroDocument = new PropertyChangedEventArgs("NumeroDocument");
        internal static readonly PropertyChangedEventArgs Valeur = new PropertyChangedEventArgs("Valeur");
        internal static readonly PropertyChangedEventArgs TypeValeur = new PropertyChangedEventArgs("TypeValeur");
        internal static readonly PropertyChangedEventArgs MontantDevise = new PropertyChangedEventArgs("MontantDevise");
        internal static readonly PropertyChangedEventArgs Date = new PropertyChangedEventArgs("Date");
        internal static readonly PropertyChangedEventArgs Libelle = new PropertyChangedEventArgs("Libelle");
        internal static readonly PropertyChangedEventArgs IdModeReglement = new PropertyChangedEventArgs("IdModeReglement");
        internal static readonly PropertyChangedEventArgs Regle = new PropertyChangedEventArgs("Regle");
        internal static readonly PropertyChangedEventArgs Createur = new PropertyChangedEventArgs("Createur");
        internal static readonly PropertyChangedEventArgs DateModification = new PropertyChangedEventArgs("DateModification");
        internal static readonly PropertyChangedEventArgs DateCreation = new PropertyChangedEventArgs("DateCreation");
        internal static readonly PropertyChangedEventArgs UtilisateurCreateur = new PropertyChangedEventArgs("UtilisateurCreateur");
        internal static readonly PropertyChangedEventArgs ReferencePaiementLigne = new PropertyChangedEventArgs("ReferencePaiementLigne");
        internal static readonly PropertyChangedEventArgs URLPaiementLigne = new PropertyChangedEventArgs("URLPaiementLigne");
        internal static readonly PropertyChangedEventArgs ReferenceArticle = new PropertyChangedEventArgs("ReferenceArticle");
        internal static readonly PropertyChangedEventArgs IntituleConditionnement = new PropertyChangedEventArgs("IntituleConditionnement");
        internal static readonly PropertyChangedEventArgs Quantite = new PropertyChangedEventArgs("Quantite");
        internal static readonly PropertyChangedEventArgs IdDevise = new PropertyChangedEventArgs("IdDevise");
        internal static readonly PropertyChangedEventArgs CoursDevise = new PropertyChangedEventArgs("CoursDevise");
        internal static readonly PropertyChangedEventArgs NumeroTiers = new PropertyChangedEventArgs("NumeroTiers");
        internal static readonly PropertyChangedEventArgs IdCategorieTarifaire = new PropertyChangedEventArgs("IdCategorieTarifaire");
        /// <summary>
        /// IdGamme1, IdGamme2, IdDepot and Quantite are also cached in LigneArticle.Properties
        /// under the same names. Swapping one object for the other would leave listeners
        /// unaffected, because only the name travels with the event.
        /// </summary>
        internal static readonly PropertyChangedEventArgs IdGamme1 = new PropertyChangedEventArgs("IdGamme1");
        internal static readonly PropertyChangedEventArgs IdGamme2 = new PropertyChangedEventArgs("IdGamme2");
        internal static readonly PropertyChangedEventArgs IdDepot = new PropertyChangedEventArgs("IdDepot");
    }
}
