// Part of the accounting framework stand-in (see SageManager.cs): the framework's account
// structure, which the code reaches only by casting a number to it.
namespace Veldevo.SageFramework.DataModel
{
    /// <summary>
    /// Carries the number of an account structure. The code casts the data-contract value's number
    /// to it and assigns the result to members typed with the data-contract enum, so it converts
    /// from a number and to that enum, keeping the number.
    /// </summary>
    public struct StructureCompteBancaire
    {
        private readonly short value;

        private StructureCompteBancaire(short value)
        {
            this.value = value;
        }

        public static explicit operator StructureCompteBancaire(short value)
        {
            return new StructureCompteBancaire(value);
        }

        public static implicit operator WebServices100.Model.DataContract.StructureCompteBancaire(StructureCompteBancaire structure)
        {
            return (WebServices100.Model.DataContract.StructureCompteBancaire)structure.value;
        }
    }
}
