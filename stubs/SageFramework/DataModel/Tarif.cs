// Part of the accounting framework stand-in (see SageManager.cs): data-model types of the prices
// and discounts, with the members that the mappers copy by name.
namespace Veldevo.SageFramework.DataModel
{
    /// <summary>
    /// The price of an item (ranges 0 for an item without ranges) in a price category.
    /// </summary>
    public class TarifArticle
    {
        public string RefArticle { get; set; }
        public short IdCategorieTarifaire { get; set; }
        public int IdGamme1 { get; set; }
        public int IdGamme2 { get; set; }
        public WebServices100.Model.DataContract.TypePrix TypePrix { get; set; }
        public decimal Prix { get; set; }
    }

    /// <summary>
    /// The price of an item for one customer.
    /// </summary>
    public class TarifClient
    {
        public string RefArticle { get; set; }
        public string NumeroTiers { get; set; }
        public int IdGamme1 { get; set; }
        public int IdGamme2 { get; set; }
        public WebServices100.Model.DataContract.TypePrix TypePrix { get; set; }
        public decimal Prix { get; set; }
    }

    public class TarifFournisseur
    {
        public string RefArticle { get; set; }
        public string NumeroTiers { get; set; }
        public int IdGamme1 { get; set; }
        public int IdGamme2 { get; set; }
        public decimal Prix { get; set; }
    }

    /// <summary>
    /// A step of an item's discount scale, of a customer (NumeroTiers) or of a price category
    /// (IdCategorieTarifaire): the discount holds up to the upper bound, in quantity or amount.
    /// </summary>
    public class TarifRemise
    {
        public string RefArticle { get; set; }
        public string NumeroTiers { get; set; }
        public short IdCategorieTarifaire { get; set; }
        public int IdGamme1 { get; set; }
        public int IdGamme2 { get; set; }
        public WebServices100.Model.DataContract.TypeTarificationQuantiteMontant TypeTarification { get; set; }
        public decimal BorneSuperieure { get; set; }
        public decimal Remise { get; set; }
    }

    /// <summary>
    /// The discount of a customer on the items of a family.
    /// </summary>
    public class RemiseFamilleClient
    {
        public string CodeFamille { get; set; }
        public string NumeroTiers { get; set; }
        public decimal Remise { get; set; }
    }

    /// <summary>
    /// What a document line gives to price its item.
    /// </summary>
    public class PrixUnitaireLigneArticleParams
    {
        public string ReferenceArticle { get; set; }
        public WebServices100.Model.DataContract.TypeDocument TypeDocument { get; set; }
        public decimal Quantite { get; set; }
        public string NumeroTiers { get; set; }
        public int IdCategorieTarifaire { get; set; }
        public int IdGamme1 { get; set; }
        public int IdGamme2 { get; set; }
    }

    public class PrixUnitaireLigneArticle
    {
        public decimal PrixUnitaire { get; set; }
        public WebServices100.Model.DataContract.TypePrix TypePrix { get; set; }
        public decimal Remise { get; set; }
    }
}
