/*
 * Wraps a single UnitePoids setting in a data contract whose setter raises PropertyChanged only
 * when the stored value changes.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System;
namespace WebServices100.Model.DataContract
{  
    [DataContract(Namespace = "http://www.vendor.example/WebServices100")]
    public  class Preferences: INotifyPropertyChanged
	{
		public Preferences()
		{
		}
		
		
		
		
		
	   # region UnitePoids
		/// <summary>
		/// The field starts at default(UnitePoids). Setting that same value on a fresh instance
		/// raises no event, because the equality check sees no difference.
		/// </summary>
		private UnitePoids _UnitePoids = default(UnitePoids);
		[DataMember(Order=0)]
		public UnitePoids UnitePoids {
			get {
				return _UnitePoids;
			}
			set {
				if (_UnitePoids == value) return;
				
				_UnitePoids = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UnitePoids"));
				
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
