/*
 * Groups one article statistic field, identified by a short, with the list of values it can take.
 */
namespace WebServices100.Model.DataContract
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Champ statistique article et ses valeurs.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class StatistiqueArticle
    {
        public StatistiqueArticle()
        {
            // The serializer does not run this constructor, so a received instance may hold null
            // here if the message omits the list.
            this.Valeurs = new List<ValeurStatistiqueArticle>();
        }

        [DataMember(Order = 0)]
        public short IdChamp { get; set; }

        [DataMember(Order = 1)]
        public List<ValeurStatistiqueArticle> Valeurs { get; set; }
    }
}
