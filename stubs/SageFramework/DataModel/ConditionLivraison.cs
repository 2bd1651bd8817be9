// Part of the accounting framework stand-in (see SageManager.cs): delivery terms.
namespace Veldevo.SageFramework.DataModel
{
    public class ConditionLivraison
    {
    }
}
