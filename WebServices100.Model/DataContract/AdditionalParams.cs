/*
 * Adds one serialized flag, CalculAutoPrixUnitaire, to the Params contract, placed at Order 90.
 */
namespace WebServices100.Model.DataContract
{
	using System.Runtime.Serialization;
	
	[DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
	public class AdditionalParams : Params
	{
		[DataMember(Order = 90)]
		        public bool CalculAutoPrixUnitaire { get; set; }
		
		public AdditionalParams()
		{
		}
	}
}
