// Part of the accounting framework stand-in (see SageManager.cs): delivery addresses of third parties.
namespace Veldevo.SageFramework.DataModel
{
    public class AdresseLivraison
    {
        public int Id { get; set; }
        public string NumeroTiers { get; set; }
        public string Intitule { get; set; }
    }
}
