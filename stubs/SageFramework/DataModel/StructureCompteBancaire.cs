// Part of the accounting framework stand-in (see SageManager.cs): the framework's bank account
// structure and key-check country. The code converts them to and from the data-contract enums
// through their numbers and names none of their members.
namespace Veldevo.SageFramework.DataModel
{
    public enum StructureCompteBancaire
    {
    }

    public enum CodePaysControleCle
    {
    }
}
