/*
 * A catalogue tree node: children are held in SousCatalogues, and IdParent holds the parent's Id.
 */
namespace WebServices100.Model.DataContract
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Catalogue d'articles et ses sous-catalogues.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class Catalogue
    {
        /// <summary>
        /// DataContractSerializer does not run this constructor, so a received Catalogue without
        /// SousCatalogues in its message has null there.
        /// </summary>
        public Catalogue()
        {
            this.SousCatalogues = new List<Catalogue>();
        }

        [DataMember(Order = 0)]
        public int Id { get; set; }

        [DataMember(Order = 1)]
        public int IdParent { get; set; }

        [DataMember(Order = 2)]
        public List<Catalogue> SousCatalogues { get; set; }
    }
}
