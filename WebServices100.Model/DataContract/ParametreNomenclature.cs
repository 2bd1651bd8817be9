namespace WebServices100.Model.DataContract
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Paramètres des composants d'une nomenclature insérée dans un document.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class ParametreNomenclature
    {
        [DataMember(Order = 0)]
        public string RefArticle { get; set; }

        [DataMember(Order = 1)]
        public List<DetailParametreNomenclature> Details { get; set; }
    }
}
