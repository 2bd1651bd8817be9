// Part of the accounting framework stand-in (see SageManager.cs): data-model types of the stock,
// with the members that the mappers copy by name.
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;

namespace Veldevo.SageFramework.DataModel
{
    public class Depot
    {
        public int Id { get; set; }
    }

    public class Emplacement
    {
        public int Id { get; set; }
        public int IdDepot { get; set; }
        public TypeEmplacement TypeEmplacement { get; set; }
        public ZoneEmplacement ZoneEmplacement { get; set; }
    }

    /// <summary>
    /// Stock of an item (ranges 0 when it has none) in a depot, with its default location there.
    /// </summary>
    public class StockDepot
    {
        public string RefArticle { get; set; }
        public int IdDepot { get; set; }
        public int IdGamme1 { get; set; }
        public int IdGamme2 { get; set; }
        public decimal Quantite { get; set; }
        public int IdEmplacementPrincipal { get; set; }
    }

    public class StockEmplacement
    {
        public string RefArticle { get; set; }
        public int IdDepot { get; set; }
        public int IdEmplacement { get; set; }
        public int IdGamme1 { get; set; }
        public int IdGamme2 { get; set; }
        public TypeEmplacement TypeEmplacement { get; set; }
        public decimal Quantite { get; set; }
    }

    /// <summary>
    /// A lot or serial number of an item in a depot, with the quantity still available.
    /// </summary>
    public class LotSerie
    {
        public string RefArticle { get; set; }
        public int IdDepot { get; set; }
        public TypeMouvement TypeMouvement { get; set; }
        public decimal Quantite { get; set; }
    }
}
