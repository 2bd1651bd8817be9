/*
 * Bank account with its own int Id and its bank's Id as IdBanque. It has Abrege and Intitule names
 * and the same StructureCompteBancaire type used by BanqueTiers.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Compte bancaire d'une banque.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class CompteBancaire
    {
        [DataMember(Order = 0)]
        public int Id { get; set; }

        [DataMember(Order = 1)]
        public int IdBanque { get; set; }

        [DataMember(Order = 2)]
        public string Abrege { get; set; }

        [DataMember(Order = 3)]
        public string Intitule { get; set; }

        [DataMember(Order = 4)]
        public StructureCompteBancaire Structure { get; set; }
    }
}
