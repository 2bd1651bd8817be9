// Part of the accounting framework stand-in (see SageManager.cs): a tiers' delivery address, which
// LivraisonMapper maps beside the delivery conditions and shipping modes.
namespace Veldevo.SageFramework.DataModel
{
    public class AdresseLivraison
    {
    }
}
