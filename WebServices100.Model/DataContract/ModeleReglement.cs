/*
 * Carries an integer identifier, a label, and creation and modification details as a data contract
 * with change notification. Every setter compares the new value with the stored one. Only when
 * they differ does it store the value and raise PropertyChanged named after the property.
 * Serialization order follows the DataMember numbers 0 to 5.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System;
namespace WebServices100.Model.DataContract
{  
    [DataContract(Namespace = "http://www.vendor.example/WebServices100")]
    public  class ModeleReglement: INotifyPropertyChanged
	{
		public ModeleReglement()
		{
		}
		
		
		
		
		
	   # region Id
		private int _Id = default(int);
		[DataMember(Order=0)]
		public int Id {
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
				// String == compares contents, so assigning an equal string from a different
				// instance raises nothing, and assigning null over null does nothing either.
				if (_Intitule == value) return;
				
				_Intitule = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Intitule"));
				
			}
		}
		#endregion
	   # region Createur
		private string _Createur = default(string);
		[DataMember(Order=2)]
		public string Createur {
			get {
				return _Createur;
			}
			set {
				if (_Createur == value) return;
				
				_Createur = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Createur"));
				
			}
		}
		#endregion
	   # region DateModification
		private System.DateTime _DateModification = default(System.DateTime);
		[DataMember(Order=3)]
		public System.DateTime DateModification {
			get {
				return _DateModification;
			}
			set {
				// DateTime equality compares ticks and ignores Kind, so assigning the same instant
				// with only a different Kind is dropped and the old Kind is kept.
				if (_DateModification == value) return;
				
				_DateModification = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DateModification"));
				
			}
		}
		#endregion
	   # region DateCreation
		private System.DateTime _DateCreation = default(System.DateTime);
		[DataMember(Order=4)]
		public System.DateTime DateCreation {
			get {
				return _DateCreation;
			}
			set {
				if (_DateCreation == value) return;
				
				_DateCreation = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DateCreation"));
				
			}
		}
		#endregion
	   # region UtilisateurCreateur
		private string _UtilisateurCreateur = default(string);
		[DataMember(Order=5)]
		public string UtilisateurCreateur {
			get {
				return _UtilisateurCreateur;
			}
			set {
				if (_UtilisateurCreateur == value) return;
				
				_UtilisateurCreateur = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UtilisateurCreateur"));
				
			}
		}
		#endregion
		/// <summary>
		/// NonSerialized targets the compiler-made delegate field behind the event, which keeps
		/// subscribers out of field-based serialization. The event is not a DataMember, so the data
		/// contract never carries it either.
		/// </summary>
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
