namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    // Enums of the article properties whose type the code does not name (Article.TypeLancement,
    // Cycle and Criticite); int-backed like those of Enumerations.cs. The members are
    // placeholders to be aligned with the data-model twins.

    /// <summary>
    /// Type de lancement en fabrication d'un article.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeLancementArticle
    {
        [EnumMember]
        Aucun = 0,
        [EnumMember]
        Commande = 1,
        [EnumMember]
        Stock = 2
    }

    /// <summary>
    /// Cycle d'un article.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum CycleArticle
    {
        [EnumMember]
        Aucun = 0,
        [EnumMember]
        Court = 1,
        [EnumMember]
        Moyen = 2,
        [EnumMember]
        Long = 3
    }

    /// <summary>
    /// Criticité d'un article.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum CriticiteArticle
    {
        [EnumMember]
        Aucune = 0,
        [EnumMember]
        Faible = 1,
        [EnumMember]
        Moyenne = 2,
        [EnumMember]
        Forte = 3
    }
}
