// Part of the accounting framework stand-in (see SageManager.cs): the free-field definitions of
// the company, by table; the values are the InfosLibres lists that the records carry.
using System.Collections.Generic;
using WebServices100.Model.DataContract;

namespace Veldevo.SageFramework.DataModel
{
    /// <summary>
    /// One free field of a table (Tiers, Article, CompteGeneral, CompteAnalytique, Ecriture,
    /// Document, LigneDocument, Ressources), with the labels a table-type field allows.
    /// </summary>
    public class InfoLibreDefinition
    {
        public string Table { get; set; }
        public string Name { get; set; }
        public TypeInfoLibre Type { get; set; }
        public int Size { get; set; }
        public bool EstCalculee { get; set; }
        public List<string> Intitules { get; set; }
    }
}
