namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Palier de remise d'un article (et de ses gammes), pour un client ou pour une catégorie
    /// tarifaire : la remise vaut jusqu'à la borne supérieure, en quantité ou en montant.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class TarifRemise
    {
        [DataMember(Order = 0)]
        public string RefArticle { get; set; }

        [DataMember(Order = 1)]
        public string NumeroTiers { get; set; }

        [DataMember(Order = 2)]
        public short IdCategorieTarifaire { get; set; }

        [DataMember(Order = 3)]
        public int IdGamme1 { get; set; }

        [DataMember(Order = 4)]
        public int IdGamme2 { get; set; }

        [DataMember(Order = 5)]
        public TypeTarificationQuantiteMontant TypeTarification { get; set; }

        [DataMember(Order = 6)]
        public decimal BorneSuperieure { get; set; }

        [DataMember(Order = 7)]
        public decimal Remise { get; set; }
    }
}
