// Part of the accounting framework stand-in (see SageManager.cs): shipping modes.
using WebServices100.Model.DataContract;

namespace Veldevo.SageFramework.DataModel
{
    public class ModeExpedition
    {
        public bool EstTypeLigneFrais { get; set; }
        public TypeFrancoModeExpedition TypeFranco { get; set; }
        public bool EstTypeLigneFranco { get; set; }
        public TypeFraisModeExpedition TypeFrais { get; set; }
        public int TypeCalcul { get; set; }
    }
}
