/*
 * Keyed by NumeroCompte as a string, so leading zeros and letters in account numbers are kept. It
 * carries an Intitule, the TypeCompte type shared with CompteAnalytique, TypeNatureCompte and
 * TypeReportCompte settings, and free information fields.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Compte général, identifié par son numéro.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class CompteGeneral
    {
        [DataMember(Order = 0)]
        public string NumeroCompte { get; set; }

        [DataMember(Order = 1)]
        public string Intitule { get; set; }

        [DataMember(Order = 2)]
        public TypeCompte TypeCompte { get; set; }

        [DataMember(Order = 3)]
        public TypeNatureCompte NatureCompte { get; set; }

        [DataMember(Order = 4)]
        public TypeReportCompte ReportCompte { get; set; }

        [DataMember(Order = 5)]
        public ListInfoLibre InfosLibres { get; set; }
    }
}
