/*
 * Carries the plan id as a short and the Section as a string. It also holds an Intitule, a
 * TypeCompte of the same type used by CompteGeneral, and free information fields.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Compte analytique (section), identifié par son plan et sa section.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class CompteAnalytique
    {
        [DataMember(Order = 0)]
        public short IdPlanAnalytique { get; set; }

        [DataMember(Order = 1)]
        public string Section { get; set; }

        [DataMember(Order = 2)]
        public string Intitule { get; set; }

        [DataMember(Order = 3)]
        public TypeCompte TypeCompte { get; set; }

        [DataMember(Order = 4)]
        public ListInfoLibre InfosLibres { get; set; }
    }
}
