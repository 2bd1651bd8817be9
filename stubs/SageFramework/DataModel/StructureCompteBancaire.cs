// Part of the accounting framework stand-in (see SageManager.cs): the framework's bank account
// structure, which the mappers cast to from the data-contract value and assign back to it.
namespace Veldevo.SageFramework.DataModel
{
    public struct StructureCompteBancaire
    {
        private readonly WebServices100.Model.DataContract.StructureCompteBancaire value;

        private StructureCompteBancaire(WebServices100.Model.DataContract.StructureCompteBancaire value)
        {
            this.value = value;
        }

        public static implicit operator StructureCompteBancaire(WebServices100.Model.DataContract.StructureCompteBancaire value)
        {
            return new StructureCompteBancaire(value);
        }

        public static implicit operator WebServices100.Model.DataContract.StructureCompteBancaire(StructureCompteBancaire structure)
        {
            return structure.value;
        }
    }
}
