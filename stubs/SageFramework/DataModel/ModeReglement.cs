// Part of the accounting framework stand-in (see SageManager.cs): data-model type of the payment
// methods, with the members that the mapper copies by name.
namespace Veldevo.SageFramework.DataModel
{
    public class ModeReglement
    {
        public short Id { get; set; }
        public string Intitule { get; set; }
        public string Code { get; set; }
    }
}
