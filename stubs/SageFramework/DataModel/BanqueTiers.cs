// Part of the accounting framework stand-in (see SageManager.cs): banks of third parties.
namespace Veldevo.SageFramework.DataModel
{
    public class BanqueTiers
    {
        public int Id { get; set; }
        public string NumeroTiers { get; set; }
        public bool EstPrincipale { get; set; }
        public StructureCompteBancaire Structure { get; set; }
    }
}
