// Part of the accounting framework stand-in (see SageManager.cs): data-model types of the banks,
// their accounts and their contacts, with the members that the mappers copy by name.
using WebServices100.Model.DataContract;

namespace Veldevo.SageFramework.DataModel
{
    public class Banque
    {
        public int Id { get; set; }
        public string Abrege { get; set; }
        public string Intitule { get; set; }
    }

    public class CompteBancaire
    {
        public int Id { get; set; }
        public int IdBanque { get; set; }
        public string Abrege { get; set; }
        public string Intitule { get; set; }
        public StructureCompteBancaire Structure { get; set; }
    }

    public class ContactBanque
    {
        public int Id { get; set; }
        public int IdBanque { get; set; }
        public Civilite Civilite { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
    }
}
