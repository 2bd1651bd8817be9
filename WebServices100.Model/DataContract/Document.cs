/*
 * Holds the header fields shared by every kind of commercial or internal document and sends them
 * over WCF as one of four subclasses, which the KnownType attributes let the serializer accept
 * wherever a Document is declared. A subclass passes its TypeDocument to the protected
 * constructor, which fills Domaine from it.
 */
namespace WebServices100.Model.DataContract
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// En-tête d'un document commercial; each document kind crosses WCF as itself.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    [KnownType(typeof(DocumentAchat))]
    [KnownType(typeof(DocumentVente))]
    [KnownType(typeof(DocumentStock))]
    [KnownType(typeof(DocumentInterne))]
    public abstract class Document
    {
        /// <summary>
        /// Leaves TypeDocument at DevisVente and Domaine at Vente, the zero members of both enums.
        /// </summary>
        protected Document()
        {
        }

        /// <summary>
        /// Sets the type and the domain it belongs to.
        /// </summary>
        protected Document(TypeDocument typeDocument)
        {
            // Domaine follows the type passed in, not the subclass that calls this constructor.
            this.TypeDocument = typeDocument;
            // Picks the domain by value range, so TypeDocument values must stay grouped by domain:
            // BonDeLivraisonAchat (10) is above 7 but at most 14, giving Achat. DocumentInterne1
            // to 6 and SaisieDuRealise (28) fall through to DocumentInterne.
            this.Domaine = typeDocument <= TypeDocument.FactureComptabiliseeVente ? DomaineDocument.Vente
                : typeDocument <= TypeDocument.FactureComptabiliseeAchat ? DomaineDocument.Achat
                : typeDocument <= TypeDocument.BonDeFabricationStock ? DomaineDocument.Stock
                : DomaineDocument.DocumentInterne;
        }

        [DataMember(Order = 0)]
        public string NumeroDocument { get; set; }

        [DataMember(Order = 1)]
        public TypeDocument TypeDocument { get; set; }

        [DataMember(Order = 2)]
        public DomaineDocument Domaine { get; set; }

        [DataMember(Order = 3)]
        public DateTime Date { get; set; }

        [DataMember(Order = 4)]
        public string NumeroTiers { get; set; }

        [DataMember(Order = 5)]
        public string Reference { get; set; }

        [DataMember(Order = 6)]
        public StatutDocument Statut { get; set; }

        [DataMember(Order = 7)]
        public ProvenanceDocument Provenance { get; set; }

        [DataMember(Order = 8)]
        public LangueSage Langue { get; set; }

        [DataMember(Order = 9)]
        public short IdModeExpedition { get; set; }

        [DataMember(Order = 10)]
        public decimal FraisExpedition { get; set; }

        /// <summary>
        /// This and the next three members are nullable, so they can be absent instead of taking
        /// their zero member.
        /// </summary>
        [DataMember(Order = 11)]
        public TypeFraisModeExpedition? TypeFraisExpedition { get; set; }

        [DataMember(Order = 12)]
        public TypePrix? TypePrixFraisExpedition { get; set; }

        [DataMember(Order = 13)]
        public TypeFrancoModeExpedition? TypeFrancoPort { get; set; }

        [DataMember(Order = 14)]
        public TypePrix? TypePrixFrancoPort { get; set; }

        [DataMember(Order = 15)]
        public int IdMotifPerteDevis { get; set; }

        /// <summary>
        /// Total hors taxes des lignes article du document.
        /// </summary>
        [DataMember(Order = 16)]
        public decimal TotalHT { get; set; }

        /// <summary>
        /// InfosLibres is a reference and stays null unless it is set or received.
        /// </summary>
        [DataMember(Order = 17)]
        public ListInfoLibre InfosLibres { get; set; }
    }
}
