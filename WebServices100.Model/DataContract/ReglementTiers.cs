/*
 * Adds a NumeroTiers string at DataMember order 15 to ConditionReglement. It is an auto-property,
 * so assigning it raises no change event.
 */
using System.Runtime.Serialization;
namespace WebServices100.Model.DataContract
{  
    public  class ReglementTiers: ConditionReglement
	{
		public ReglementTiers()
		{
		}
		
		
		
		
		
	   # region NumeroTiers
		[DataMember(Order=15)]
		public string NumeroTiers {
			get; set;
		}
		#endregion
	}  
    
}
