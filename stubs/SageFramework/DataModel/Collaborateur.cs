// Part of the accounting framework stand-in (see SageManager.cs): sales and purchase staff.
namespace Veldevo.SageFramework.DataModel
{
    public class Collaborateur
    {
        public int Id { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
    }
}
