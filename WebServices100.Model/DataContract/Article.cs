/*
 * Abstract base for articles, sent as ArticleStandard or ArticleGamme through the KnownType
 * attributes, since the abstract type itself cannot be created. Articles are keyed by the
 * Reference string and carry enum settings from TypeNomenclature to Criticite, three fixed costs
 * and free information fields.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Article, standard ou à gamme.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    [KnownType(typeof(ArticleStandard))]
    [KnownType(typeof(ArticleGamme))]
    public abstract class Article
    {
        [DataMember(Order = 0)]
        public string Reference { get; set; }

        [DataMember(Order = 1)]
        public TypeNomenclature TypeNomenclature { get; set; }

        [DataMember(Order = 2)]
        public TypeSuiviStock TypeSuiviStock { get; set; }

        [DataMember(Order = 3)]
        public TypeEscompte TypeEscompte { get; set; }

        [DataMember(Order = 4)]
        public UnitePoids UnitePoids { get; set; }

        [DataMember(Order = 5)]
        public TypeArticle Nature { get; set; }

        [DataMember(Order = 6)]
        public TypeLancementArticle TypeLancement { get; set; }

        [DataMember(Order = 7)]
        public CycleArticle Cycle { get; set; }

        [DataMember(Order = 8)]
        public CriticiteArticle Criticite { get; set; }

        /// <summary>
        /// FraisFixe1 to FraisFixe3 share one type and are told apart only by name and Order.
        /// </summary>
        [DataMember(Order = 9)]
        public FraisFixe FraisFixe1 { get; set; }

        [DataMember(Order = 10)]
        public FraisFixe FraisFixe2 { get; set; }

        [DataMember(Order = 11)]
        public FraisFixe FraisFixe3 { get; set; }

        [DataMember(Order = 12)]
        public ListInfoLibre InfosLibres { get; set; }
    }
}
