namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Valeur d'un champ statistique article.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class ValeurStatistiqueArticle
    {
        [DataMember(Order = 0)]
        public string Intitule { get; set; }
    }
}
