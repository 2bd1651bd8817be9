// Part of the accounting framework stand-in (see SageManager.cs): data-model types of the
// commercial documents, their lines, payments and payment conditions, with the members that the
// mappers copy by name. TypePrix, TypeFraisModeExpedition and TypeFrancoModeExpedition are the
// framework's own enums, which the code reaches through casts.
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;

namespace Veldevo.SageFramework.DataModel
{
    public enum TypePrix
    {
        HT = 0,
        TTC = 1
    }

    public enum TypeFraisModeExpedition
    {
        Forfait = 0,
        Quantite = 1,
        Poids = 2
    }

    public enum TypeFrancoModeExpedition
    {
        Aucun = 0,
        Montant = 1,
        Quantite = 2,
        Poids = 3
    }

    /// <summary>
    /// A document header, known by its type and number; its domain follows from its type.
    /// </summary>
    public abstract class Document
    {
        protected Document()
        {
        }

        protected Document(TypeDocument typeDocument)
        {
            this.TypeDocument = typeDocument;
        }

        public string NumeroDocument { get; set; }
        public TypeDocument TypeDocument { get; set; }
        public DomaineDocument Domaine => DomaineOf(this.TypeDocument);
        public DateTime Date { get; set; }
        public string NumeroTiers { get; set; }
        public string Reference { get; set; }
        public StatutDocument Statut { get; set; }
        public ProvenanceDocument Provenance { get; set; }
        public LangueSage Langue { get; set; }
        public short IdModeExpedition { get; set; }
        public decimal FraisExpedition { get; set; }
        public TypeFraisModeExpedition? TypeFraisExpedition { get; set; }
        public TypePrix? TypePrixFraisExpedition { get; set; }
        public TypeFrancoModeExpedition? TypeFrancoPort { get; set; }
        public TypePrix? TypePrixFrancoPort { get; set; }
        public int IdMotifPerteDevis { get; set; }
        public decimal TotalHT { get; set; }
        public ListInfoLibre InfosLibres { get; set; }

        public static DomaineDocument DomaineOf(TypeDocument typeDocument)
        {
            return typeDocument <= TypeDocument.FactureComptabiliseeVente ? DomaineDocument.Vente
                : typeDocument <= TypeDocument.FactureComptabiliseeAchat ? DomaineDocument.Achat
                : typeDocument <= TypeDocument.BonDeFabricationStock ? DomaineDocument.Stock
                : DomaineDocument.DocumentInterne;
        }
    }

    public class DocumentAchat : Document
    {
        public DocumentAchat() { }
        public DocumentAchat(TypeDocument typeDocument) : base(typeDocument) { }
    }

    public class DocumentVente : Document
    {
        public DocumentVente() { }
        public DocumentVente(TypeDocument typeDocument) : base(typeDocument) { }
    }

    public class DocumentStock : Document
    {
        public DocumentStock() { }
        public DocumentStock(TypeDocument typeDocument) : base(typeDocument) { }
    }

    public class DocumentInterne : Document
    {
        public DocumentInterne() { }
        public DocumentInterne(TypeDocument typeDocument) : base(typeDocument) { }
    }

    public class DocumentTypeLibelle
    {
        public TypeDocument TypeDocument { get; set; }
        public string Libelle { get; set; }
    }

    public class DocumentInterneInfo
    {
        public TypeDocument TypeDocument { get; set; }
        public string Intitule { get; set; }
        public TypeMouvementStockDocInterne TypeMouvementStockDocInterne { get; set; }
    }

    public class MotifPerteDevis
    {
        public int Id { get; set; }
        public string Intitule { get; set; }
    }

    public class StatutMotifDevis
    {
        public StatutDocument StatutDocument { get; set; }
        public int IdMotifPerteDevis { get; set; }
    }

    /// <summary>
    /// A line of a document, which is known by its type and number.
    /// </summary>
    public abstract class LigneDocument
    {
        protected LigneDocument()
        {
        }

        protected LigneDocument(TypeDocument typeDocument)
        {
            this.TypeDocument = typeDocument;
        }

        public int Id { get; set; }
        public TypeDocument TypeDocument { get; set; }
        public DomaineDocument Domaine => Document.DomaineOf(this.TypeDocument);
        public string NumeroDocument { get; set; }
        public DateTime Date { get; set; }
        public int NumeroLigne { get; set; }
        public string Designation { get; set; }
        public ListInfoLibre InfosLibres { get; set; }
    }

    public class LigneArticle : LigneDocument
    {
        public LigneArticle() { }
        public LigneArticle(TypeDocument typeDocument) : base(typeDocument) { }

        public string RefArticle { get; set; }
        public decimal Quantite { get; set; }
        public decimal PrixUnitaire { get; set; }
        public decimal MontantHT { get; set; }
        public decimal MontantTTC { get; set; }
        public WebServices100.Model.DataContract.TypePrix LigneTTC { get; set; }
        public RemiseTypeLigne RemiseType1 { get; set; }
        public decimal RemiseValeur1 { get; set; }
        public RemiseTypeLigne RemiseType2 { get; set; }
        public decimal RemiseValeur2 { get; set; }
        public RemiseTypeLigne RemiseType3 { get; set; }
        public decimal RemiseValeur3 { get; set; }
        public int IdDepot { get; set; }
        public bool EstNomenclature { get; set; }
        public Params AdditionalParams { get; set; }
    }

    /// <summary>
    /// An item line given with the parameters of its components; it is stored as an item line.
    /// </summary>
    public class LigneArticleInsertNomenclature : LigneArticle
    {
        public LigneArticleInsertNomenclature() { }
        public LigneArticleInsertNomenclature(TypeDocument typeDocument) : base(typeDocument) { }

        public List<DetailParametreNomenclature> Nomenclature { get; set; }
    }

    public class LigneTexte : LigneDocument
    {
        public LigneTexte() { }
        public LigneTexte(TypeDocument typeDocument) : base(typeDocument) { }
    }

    public class LigneTotal : LigneDocument
    {
        public LigneTotal() { }
        public LigneTotal(TypeDocument typeDocument) : base(typeDocument) { }

        public decimal MontantHT { get; set; }
        public decimal MontantTTC { get; set; }
    }

    public abstract class Params
    {
    }

    public class AdditionalParams : Params
    {
        public bool CalculAutoPrixUnitaire { get; set; }
    }

    public class ParametreNomenclature
    {
        public string RefArticle { get; set; }
        public List<DetailParametreNomenclature> Details { get; set; }
    }

    public class DetailParametreNomenclature
    {
        public string RefArticle { get; set; }
        public RemiseTypeLigne RemiseType1 { get; set; }
        public RemiseTypeLigne RemiseType2 { get; set; }
        public RemiseTypeLigne RemiseType3 { get; set; }
        public ListInfoLibre InfoLibres { get; set; }
    }

    /// <summary>
    /// A payment of a document.
    /// </summary>
    public class Reglement
    {
        public int Id { get; set; }
        public TypeDocument TypeDocument { get; set; }
        public string NumeroDocument { get; set; }
        public decimal Valeur { get; set; }
        public TypeRepartitionReglement TypeValeur { get; set; }
        public decimal MontantDevise { get; set; }
        public DateTime Date { get; set; }
        public string Libelle { get; set; }
        public short IdModeReglement { get; set; }
        public bool Regle { get; set; }
        public string Createur { get; set; }
        public DateTime DateModification { get; set; }
        public DateTime DateCreation { get; set; }
        public string UtilisateurCreateur { get; set; }
        public Guid? ReferencePaiementLigne { get; set; }
        public string URLPaiementLigne { get; set; }
    }

    /// <summary>
    /// The payment conditions of one document.
    /// </summary>
    public class DocumentConditionReglement
    {
        public TypeDocument TypeDocument { get; set; }
        public string NumeroDocument { get; set; }
        public List<ConditionReglementDocument> Conditions { get; set; }
    }
}
