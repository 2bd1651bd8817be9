namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    // Every enum here is int-backed (the default), because CommonMapper unboxes enum criteria
    // values with (int). Each member carries [EnumMember] so that it crosses WCF. Only the
    // member names that the code uses are fixed; the other members and all numeric values are
    // placeholders to be aligned with the data-model twins.

    /// <summary>
    /// Type de document commercial ou interne. Values follow the order in which
    /// LigneDocument(TypeDocument) lists the members; no other numbering is fixed by the code.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeDocument
    {
        [EnumMember]
        DevisVente = 0,
        [EnumMember]
        BonDeCommandeVente = 1,
        [EnumMember]
        PreparationDeLivraisonVente = 2,
        [EnumMember]
        BonDeLivraisonVente = 3,
        [EnumMember]
        BonDeRetourVente = 4,
        [EnumMember]
        BonAvoirVente = 5,
        [EnumMember]
        FactureVente = 6,
        [EnumMember]
        FactureComptabiliseeVente = 7,
        [EnumMember]
        PreparationDeCommandeAchat = 8,
        [EnumMember]
        BonDeCommandeAchat = 9,
        [EnumMember]
        BonDeLivraisonAchat = 10,
        [EnumMember]
        BonDeRetourAchat = 11,
        [EnumMember]
        BonAvoirAchat = 12,
        [EnumMember]
        FactureAchat = 13,
        [EnumMember]
        FactureComptabiliseeAchat = 14,
        [EnumMember]
        MouvementEntreeStock = 15,
        [EnumMember]
        MouvementDeSortieStock = 16,
        [EnumMember]
        DepreciationDeStock = 17,
        [EnumMember]
        VirementDeDepotDepotStock = 18,
        [EnumMember]
        PreparationDeFabricationStock = 19,
        [EnumMember]
        OrdreDeFabricationStock = 20,
        [EnumMember]
        BonDeFabricationStock = 21,
        [EnumMember]
        DocumentInterne1 = 22,
        [EnumMember]
        DocumentInterne2 = 23,
        [EnumMember]
        DocumentInterne3 = 24,
        [EnumMember]
        DocumentInterne4 = 25,
        [EnumMember]
        DocumentInterne5 = 26,
        [EnumMember]
        DocumentInterne6 = 27,
        [EnumMember]
        SaisieDuRealise = 28
    }

    /// <summary>
    /// Domaine d'un document, derived from TypeDocument by LigneDocument.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum DomaineDocument
    {
        [EnumMember]
        Vente = 0,
        [EnumMember]
        Achat = 1,
        [EnumMember]
        Stock = 2,
        [EnumMember]
        DocumentInterne = 3
    }

    /// <summary>
    /// Opérateur de comparaison d'un CriteriaComparison. EqualTo is a second name for Equal
    /// (the services use both) and shares its value.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum ComparisonOperator
    {
        [EnumMember]
        Equal = 0,
        [EnumMember]
        EqualTo = Equal,
        [EnumMember]
        NotEqual = 1,
        [EnumMember]
        GreaterThan = 2,
        [EnumMember]
        GreaterThanOrEqual = 3,
        [EnumMember]
        LessThan = 4,
        [EnumMember]
        LessThanOrEqual = 5,
        [EnumMember]
        Like = 6
    }

    /// <summary>
    /// Opérateur logique d'un CriteriaLogical.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum LogicalOperator
    {
        [EnumMember]
        And = 0,
        [EnumMember]
        Or = 1
    }

    /// <summary>
    /// Sens de tri d'un Order.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum OrderType
    {
        [EnumMember]
        Ascending = 0,
        [EnumMember]
        Descending = 1
    }

    /// <summary>
    /// Structure d'un compte bancaire.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum StructureCompteBancaire
    {
        [EnumMember]
        Base = 0,
        [EnumMember]
        Bban = 1,
        [EnumMember]
        Iban = 2
    }

    /// <summary>
    /// Code pays servant à calculer la clé de contrôle.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum CodePaysControleCle
    {
        [EnumMember]
        Aucun = 0,
        [EnumMember]
        France = 1,
        [EnumMember]
        Belgique = 2,
        [EnumMember]
        Luxembourg = 3
    }

    /// <summary>
    /// Civilité d'un contact.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum Civilite
    {
        [EnumMember]
        Monsieur = 0,
        [EnumMember]
        Madame = 1,
        [EnumMember]
        Mademoiselle = 2
    }

    /// <summary>
    /// Type de tiers.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeTiers
    {
        [EnumMember]
        Client = 0,
        [EnumMember]
        Fournisseur = 1,
        [EnumMember]
        Salarie = 2,
        [EnumMember]
        Autre = 3
    }

    /// <summary>
    /// Premier jour de la semaine d'un calendrier.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum PremierJourSemaine
    {
        [EnumMember]
        Lundi = 0,
        [EnumMember]
        Mardi = 1,
        [EnumMember]
        Mercredi = 2,
        [EnumMember]
        Jeudi = 3,
        [EnumMember]
        Vendredi = 4,
        [EnumMember]
        Samedi = 5,
        [EnumMember]
        Dimanche = 6
    }

    /// <summary>
    /// Règle fixant la première semaine de l'année d'un calendrier.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum PremiereSemaineAnnee
    {
        [EnumMember]
        PremierJanvier = 0,
        [EnumMember]
        PremiereSemaineQuatreJours = 1,
        [EnumMember]
        PremiereSemaineComplete = 2
    }

    /// <summary>
    /// Interprétation de la valeur d'un frais fixe.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeFrais
    {
        [EnumMember]
        Montant = 0,
        [EnumMember]
        Pourcentage = 1,
        [EnumMember]
        Unitaire = 2
    }

    /// <summary>
    /// Type de donnée d'une information libre.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeInfoLibre
    {
        [EnumMember]
        Texte = 0,
        [EnumMember]
        Table = 1,
        [EnumMember]
        Montant = 2,
        [EnumMember]
        Valeur = 3,
        [EnumMember]
        Date = 4,
        [EnumMember]
        DateHeure = 5
    }

    /// <summary>
    /// Unité de poids.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum UnitePoids
    {
        [EnumMember]
        Tonne = 0,
        [EnumMember]
        Quintal = 1,
        [EnumMember]
        Kilogramme = 2,
        [EnumMember]
        Gramme = 3,
        [EnumMember]
        Milligramme = 4
    }

    /// <summary>
    /// Prix exprimé hors taxes ou toutes taxes comprises.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypePrix
    {
        [EnumMember]
        HT = 0,
        [EnumMember]
        TTC = 1
    }

    /// <summary>
    /// Type d'une remise de ligne.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum RemiseTypeLigne
    {
        [EnumMember]
        Pourcentage = 0,
        [EnumMember]
        Montant = 1,
        [EnumMember]
        Unite = 2
    }

    /// <summary>
    /// Type de journal comptable.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeJournal
    {
        [EnumMember]
        Achat = 0,
        [EnumMember]
        Vente = 1,
        [EnumMember]
        Tresorerie = 2,
        [EnumMember]
        General = 3,
        [EnumMember]
        Situation = 4
    }

    /// <summary>
    /// Type de numérotation des pièces d'un journal.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeNumerotationPieceJournal
    {
        [EnumMember]
        Manuelle = 0,
        [EnumMember]
        Continue = 1,
        [EnumMember]
        Mensuelle = 2
    }

    /// <summary>
    /// Type de condition de règlement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeConditionReglement
    {
        [EnumMember]
        Jour = 0,
        [EnumMember]
        FinMois = 1,
        [EnumMember]
        FinMoisCivil = 2
    }

    /// <summary>
    /// Type de répartition d'un règlement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeRepartitionReglement
    {
        [EnumMember]
        Pourcentage = 0,
        [EnumMember]
        Equilibre = 1,
        [EnumMember]
        Valeur = 2
    }

    /// <summary>
    /// Provenance d'un document.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum ProvenanceDocument
    {
        [EnumMember]
        Normale = 0,
        [EnumMember]
        Retour = 1,
        [EnumMember]
        Avoir = 2
    }

    /// <summary>
    /// Statut d'un document.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum StatutDocument
    {
        [EnumMember]
        Saisi = 0,
        [EnumMember]
        Confirme = 1,
        [EnumMember]
        Accepte = 2
    }

    /// <summary>
    /// Mouvement de stock d'un document interne.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeMouvementStockDocInterne
    {
        [EnumMember]
        Aucun = 0,
        [EnumMember]
        Entree = 1,
        [EnumMember]
        Sortie = 2
    }

    /// <summary>
    /// Sens d'une écriture comptable.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum SensEcriture
    {
        [EnumMember]
        Debit = 0,
        [EnumMember]
        Credit = 1
    }

    /// <summary>
    /// Cession de créance d'une écriture.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum CessionCreanceEcriture
    {
        [EnumMember]
        Aucune = 0,
        [EnumMember]
        Cession = 1
    }

    /// <summary>
    /// Type de report à nouveau d'un compte.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeReportCompte
    {
        [EnumMember]
        Aucun = 0,
        [EnumMember]
        Solde = 1,
        [EnumMember]
        Detail = 2
    }

    /// <summary>
    /// Type de suivi de stock d'un article.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeSuiviStock
    {
        [EnumMember]
        Aucun = 0,
        [EnumMember]
        Serialise = 1,
        [EnumMember]
        Cmup = 2,
        [EnumMember]
        Fifo = 3,
        [EnumMember]
        Lifo = 4,
        [EnumMember]
        ParLot = 5
    }

    /// <summary>
    /// Type de remise.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeRemise
    {
        [EnumMember]
        Aucune = 0,
        [EnumMember]
        Cumul = 1,
        [EnumMember]
        Cascade = 2
    }

    /// <summary>
    /// Type de tarification fournisseur.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeTarificationFournisseur
    {
        [EnumMember]
        Aucune = 0,
        [EnumMember]
        Quantite = 1,
        [EnumMember]
        Montant = 2
    }

    /// <summary>
    /// Type de famille d'articles.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeFamille
    {
        [EnumMember]
        Detail = 0,
        [EnumMember]
        Total = 1,
        [EnumMember]
        Centralisateur = 2
    }

    /// <summary>
    /// Article soumis ou non à l'escompte.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeEscompte
    {
        [EnumMember]
        Soumis = 0,
        [EnumMember]
        NonSoumis = 1
    }

    /// <summary>
    /// Langue d'un tiers ou d'un document.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum LangueSage
    {
        [EnumMember]
        Aucune = 0,
        [EnumMember]
        Langue1 = 1,
        [EnumMember]
        Langue2 = 2
    }

    /// <summary>
    /// Type de nomenclature d'un article.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeNomenclature
    {
        [EnumMember]
        Aucune = 0,
        [EnumMember]
        Fabrication = 1,
        [EnumMember]
        Commerciale = 2,
        [EnumMember]
        Composant = 3
    }

    /// <summary>
    /// Nature d'un article.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeArticle
    {
        [EnumMember]
        Marchandise = 0,
        [EnumMember]
        MatierePremiere = 1,
        [EnumMember]
        ProduitFini = 2,
        [EnumMember]
        Prestation = 3
    }

    /// <summary>
    /// Action associée à un code risque.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum ActionRisque
    {
        [EnumMember]
        Livrer = 0,
        [EnumMember]
        Surveiller = 1,
        [EnumMember]
        Bloquer = 2
    }

    /// <summary>
    /// Nature d'un compte général.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeNatureCompte
    {
        [EnumMember]
        Aucune = 0,
        [EnumMember]
        Client = 1,
        [EnumMember]
        Fournisseur = 2,
        [EnumMember]
        Banque = 3,
        [EnumMember]
        Charge = 4,
        [EnumMember]
        Produit = 5
    }

    /// <summary>
    /// Mode de calcul des frais d'un mode d'expédition.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeFraisModeExpedition
    {
        [EnumMember]
        Forfait = 0,
        [EnumMember]
        Quantite = 1,
        [EnumMember]
        Poids = 2
    }

    /// <summary>
    /// Type de mouvement de stock.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeMouvement
    {
        [EnumMember]
        Entree = 0,
        [EnumMember]
        Sortie = 1
    }

    /// <summary>
    /// Prorata d'une ligne d'abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum AbonnementProrataLigne
    {
        [EnumMember]
        Aucun = 0,
        [EnumMember]
        Jour = 1,
        [EnumMember]
        Mois = 2
    }

    /// <summary>
    /// Type de remise d'une ligne d'abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum AbonnementTypeRemise
    {
        [EnumMember]
        Pourcentage = 0,
        [EnumMember]
        Montant = 1
    }

    /// <summary>
    /// Type de remise exceptionnelle d'un abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum AbonnementTypeRemiseExceptionnelle
    {
        [EnumMember]
        Aucune = 0,
        [EnumMember]
        Pourcentage = 1,
        [EnumMember]
        Montant = 2
    }

    /// <summary>
    /// Base de calcul des échéances d'un abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum AbonnementCalculEcheance
    {
        [EnumMember]
        DateDebutPeriode = 0,
        [EnumMember]
        DateFinPeriode = 1,
        [EnumMember]
        DateGeneration = 2
    }

    /// <summary>
    /// État d'une période d'abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum AbonnementEtatPeriodicite
    {
        [EnumMember]
        AGenerer = 0,
        [EnumMember]
        Genere = 1,
        [EnumMember]
        Suspendu = 2
    }

    /// <summary>
    /// Périodicité d'une ligne d'abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum PeriodiciteLigne
    {
        [EnumMember]
        Abonnement = 0,
        [EnumMember]
        Unique = 1
    }

    /// <summary>
    /// Reconduction d'une ligne d'abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum ReconductionLigne
    {
        [EnumMember]
        Reconduite = 0,
        [EnumMember]
        NonReconduite = 1
    }

    /// <summary>
    /// Source du contact d'un abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum AbonnementSourceContact
    {
        [EnumMember]
        Tiers = 0,
        [EnumMember]
        Abonnement = 1
    }

    /// <summary>
    /// Source des informations reprises à la génération d'un abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum AbonnementSourceGeneration
    {
        [EnumMember]
        Tiers = 0,
        [EnumMember]
        Abonnement = 1
    }

    /// <summary>
    /// Date de référence d'un abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum AbonnementDateReference
    {
        [EnumMember]
        DateDebut = 0,
        [EnumMember]
        DateFin = 1
    }

    /// <summary>
    /// Périodicité d'un abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum AbonnementTypePeriodicite
    {
        [EnumMember]
        Jour = 0,
        [EnumMember]
        Semaine = 1,
        [EnumMember]
        Mois = 2,
        [EnumMember]
        Annee = 3
    }

    /// <summary>
    /// Type de franco d'un mode d'expédition.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeFrancoModeExpedition
    {
        [EnumMember]
        Aucun = 0,
        [EnumMember]
        Montant = 1,
        [EnumMember]
        Quantite = 2,
        [EnumMember]
        Poids = 3
    }

    /// <summary>
    /// Reconduction d'un abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum AbonnementReconduction
    {
        [EnumMember]
        Aucune = 0,
        [EnumMember]
        Tacite = 1,
        [EnumMember]
        Expresse = 2
    }

    /// <summary>
    /// Unité du délai de préavis d'un abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum AbonnementDureeDelaiPreavis
    {
        [EnumMember]
        Jour = 0,
        [EnumMember]
        Semaine = 1,
        [EnumMember]
        Mois = 2,
        [EnumMember]
        Annee = 3
    }

    /// <summary>
    /// Type de durée d'un abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum AbonnementTypeDuree
    {
        [EnumMember]
        Indeterminee = 0,
        [EnumMember]
        Determinee = 1
    }

    /// <summary>
    /// Type de compte (détail ou total).
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeCompte
    {
        [EnumMember]
        Detail = 0,
        [EnumMember]
        Total = 1
    }

    /// <summary>
    /// Type de tiers d'un abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum AbonnementTypeTiers
    {
        [EnumMember]
        Client = 0,
        [EnumMember]
        Fournisseur = 1
    }

    /// <summary>
    /// Zone d'un emplacement de dépôt.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum ZoneEmplacement
    {
        [EnumMember]
        Aucune = 0,
        [EnumMember]
        Rapide = 1,
        [EnumMember]
        Moyenne = 2,
        [EnumMember]
        Lente = 3
    }

    /// <summary>
    /// Type d'un emplacement de dépôt.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeEmplacement
    {
        [EnumMember]
        Stockage = 0,
        [EnumMember]
        Preparation = 1,
        [EnumMember]
        Transit = 2
    }

    /// <summary>
    /// Priorité de déstockage d'un emplacement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum PrioriteDestockage
    {
        [EnumMember]
        Aucune = 0,
        [EnumMember]
        Faible = 1,
        [EnumMember]
        Moyenne = 2,
        [EnumMember]
        Elevee = 3
    }

    /// <summary>
    /// Type de taux d'une taxe.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeTauxTaxe
    {
        [EnumMember]
        Pourcentage = 0,
        [EnumMember]
        Montant = 1,
        [EnumMember]
        Quantite = 2
    }

    /// <summary>
    /// Type de taxe.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeTaxe
    {
        [EnumMember]
        Tva = 0,
        [EnumMember]
        TaxeHT = 1,
        [EnumMember]
        TaxeTTC = 2,
        [EnumMember]
        TaxePoids = 3
    }

    /// <summary>
    /// Tarification par quantité ou par montant.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeTarificationQuantiteMontant
    {
        [EnumMember]
        Quantite = 0,
        [EnumMember]
        Montant = 1
    }

    /// <summary>
    /// Sens d'une taxe.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum SensTaxe
    {
        [EnumMember]
        Collectee = 0,
        [EnumMember]
        Deductible = 1
    }

    /// <summary>
    /// Provenance d'une taxe.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeProvenanceTaxe
    {
        [EnumMember]
        National = 0,
        [EnumMember]
        Intracommunautaire = 1,
        [EnumMember]
        Export = 2
    }

    /// <summary>
    /// Mode de contrôle de l'encours d'un tiers.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum ModeControleEnCours
    {
        [EnumMember]
        SansControle = 0,
        [EnumMember]
        Controle = 1,
        [EnumMember]
        Bloque = 2
    }

    /// <summary>
    /// Version Sage visée par une configuration (used by the configuration of WebServices100.Core).
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum VersionSage
    {
        [EnumMember]
        V100 = 0
    }
}
