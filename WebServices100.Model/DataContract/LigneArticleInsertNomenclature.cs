namespace WebServices100.Model.DataContract
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Ligne article insérée avec sa nomenclature. Listed as a KnownType of LigneDocument; the
    /// mappers test for it before LigneArticle. Nomenclature holds the parameters of its components.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class LigneArticleInsertNomenclature : LigneArticle
    {
        /// <summary>
        /// Parameterless constructor for deserialization and convention mapping.
        /// </summary>
        public LigneArticleInsertNomenclature() : base() { }

        /// <summary>
        /// Passes the document type to LigneArticle, which also sets the domain.
        /// </summary>
        public LigneArticleInsertNomenclature(TypeDocument typeDocument) : base(typeDocument) { }

        [DataMember(Order = 100)]
        public List<DetailParametreNomenclature> Nomenclature { get; set; }
    }
}
