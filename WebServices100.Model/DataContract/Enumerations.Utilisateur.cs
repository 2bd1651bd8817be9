namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Application of the company that a user signs in to: commercial management or accounting.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum TypeApplicationSage
    {
        [EnumMember]
        Gecomaes = 0,
        [EnumMember]
        Maestria = 1
    }
}
