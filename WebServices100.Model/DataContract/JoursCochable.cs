/*
 * Holds seven boolean flags as a serializable data contract that notifies listeners through
 * INotifyPropertyChanged. Each setter stores its value and then raises PropertyChanged with its
 * own property name, but only when the value actually differs, so bindings refresh once per real
 * change. The DataMember orders 0 to 6 fix the element sequence from Lundi to Dimanche.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System;
namespace WebServices100.Model.DataContract
{  
    /// <summary>
    /// The contract namespace becomes the XML namespace of the serialized elements, so changing it
    /// stops matching with peers that still use the old one.
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/WebServices100")]
    public  class JoursCochable: INotifyPropertyChanged
	{
		public JoursCochable()
		{
		}
		
		
		
		
		
	   # region Lundi
		private bool _Lundi = default(bool);
		[DataMember(Order=0)]
		public bool Lundi {
			get {
				return _Lundi;
			}
			set {
				// Returning early on an equal value means a repeated assignment, such as setting
				// true twice, raises only one event.
				if (_Lundi == value) return;
				
				_Lundi = value;
				// The name string has to match the property name exactly, or bound listeners will
				// not see the change.
				OnPropertyChanged(new PropertyChangedEventArgs("Lundi"));
				
			}
		}
		#endregion
	   # region Mardi
		private bool _Mardi = default(bool);
		[DataMember(Order=1)]
		public bool Mardi {
			get {
				return _Mardi;
			}
			set {
				if (_Mardi == value) return;
				
				_Mardi = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Mardi"));
				
			}
		}
		#endregion
	   # region Mercredi
		private bool _Mercredi = default(bool);
		[DataMember(Order=2)]
		public bool Mercredi {
			get {
				return _Mercredi;
			}
			set {
				if (_Mercredi == value) return;
				
				_Mercredi = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Mercredi"));
				
			}
		}
		#endregion
	   # region Jeudi
		private bool _Jeudi = default(bool);
		[DataMember(Order=3)]
		public bool Jeudi {
			get {
				return _Jeudi;
			}
			set {
				if (_Jeudi == value) return;
				
				_Jeudi = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Jeudi"));
				
			}
		}
		#endregion
	   # region Vendredi
		private bool _Vendredi = default(bool);
		[DataMember(Order=4)]
		public bool Vendredi {
			get {
				return _Vendredi;
			}
			set {
				if (_Vendredi == value) return;
				
				_Vendredi = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Vendredi"));
				
			}
		}
		#endregion
	   # region Samedi
		private bool _Samedi = default(bool);
		[DataMember(Order=5)]
		public bool Samedi {
			get {
				return _Samedi;
			}
			set {
				if (_Samedi == value) return;
				
				_Samedi = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Samedi"));
				
			}
		}
		#endregion
	   # region Dimanche
		private bool _Dimanche = default(bool);
		[DataMember(Order=6)]
		public bool Dimanche {
			get {
				return _Dimanche;
			}
			set {
				if (_Dimanche == value) return;
				
				_Dimanche = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Dimanche"));
				
			}
		}
		#endregion
		[field:NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {            
        	// The delegate is copied to a local first, so a subscriber removed on another thread
        	// between the null check and the call cannot make the call hit null.
        	PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }		
	}  
    
}
