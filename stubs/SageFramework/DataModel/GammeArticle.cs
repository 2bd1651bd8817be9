// Part of the accounting framework stand-in (see SageManager.cs): the range values of the items,
// by which the prices are found from the range labels.
namespace Veldevo.SageFramework.DataModel
{
    /// <summary>
    /// A value of the first or second range (NumeroGamme 1 or 2) of an item.
    /// </summary>
    public class GammeArticle
    {
        public int Id { get; set; }
        public string Intitule { get; set; }
        public string RefArticle { get; set; }
        public short NumeroGamme { get; set; }
    }
}
