/*
 * Abstract root of the parameter contracts, with no members of its own. KnownType lets
 * AdditionalParams be sent wherever Params is declared.
 */
namespace WebServices100.Model.DataContract
{
	using System.Runtime.Serialization;
	
	[DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
	[KnownType(typeof(AdditionalParams))]
	public abstract class Params
	{
		protected Params()
		{
		}
	}
}
