/*
 * Holds a short identifier and a label as a data contract that raises PropertyChanged only when a
 * setter receives a different value.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System;
namespace WebServices100.Model.DataContract
{  
    [DataContract(Namespace = "http://www.vendor.example/WebServices100")]
    public  class Periodicite: INotifyPropertyChanged
	{
		public Periodicite()
		{
		}
		
		
		
		
		
	   # region Id
		/// <summary>
		/// Id is a 16-bit short with a range of -32768 to 32767. An int such as 40000 cast to it in
		/// an unchecked context wraps to -25536.
		/// </summary>
		private short _Id = default(short);
		[DataMember(Order=0)]
		public short Id {
			get {
				return _Id;
			}
			set {
				if (_Id == value) return;
				
				_Id = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Id"));
				
			}
		}
		#endregion
	   # region Intitule
		private string _Intitule = default(string);
		[DataMember(Order=1)]
		public string Intitule {
			get {
				return _Intitule;
			}
			set {
				// Strings are compared by content, so null over null or an equal string raises
				// nothing.
				if (_Intitule == value) return;
				
				_Intitule = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Intitule"));
				
			}
		}
		#endregion
		[field:NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {            
        	PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }		
	}  
    
}
