namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Ligne article insérée avec sa nomenclature. Listed as a KnownType of LigneDocument; the
    /// mappers test for it before LigneArticle. Its component list is not declared yet, because
    /// the detail type it holds does not exist in this project.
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
    }
}
