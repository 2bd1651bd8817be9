// Part of the accounting framework stand-in (see SageManager.cs): the framework's bank account
// structure and key-check country. The code casts numbers to them and assigns them straight to
// the data-contract enums, so each one converts from a number and to and from its data-contract
// twin; the data-model properties hold the data-contract enums.
namespace Veldevo.SageFramework.DataModel
{
    public struct StructureCompteBancaire
    {
        private readonly WebServices100.Model.DataContract.StructureCompteBancaire value;

        private StructureCompteBancaire(WebServices100.Model.DataContract.StructureCompteBancaire value)
        {
            this.value = value;
        }

        public static explicit operator StructureCompteBancaire(short value)
        {
            return new StructureCompteBancaire((WebServices100.Model.DataContract.StructureCompteBancaire)value);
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

    public struct CodePaysControleCle
    {
        private readonly WebServices100.Model.DataContract.CodePaysControleCle value;

        private CodePaysControleCle(WebServices100.Model.DataContract.CodePaysControleCle value)
        {
            this.value = value;
        }

        public static explicit operator CodePaysControleCle(short value)
        {
            return new CodePaysControleCle((WebServices100.Model.DataContract.CodePaysControleCle)value);
        }

        public static implicit operator WebServices100.Model.DataContract.CodePaysControleCle(CodePaysControleCle code)
        {
            return code.value;
        }
    }
}
