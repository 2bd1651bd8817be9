/*
 * Describes a record with a label, three code strings, a boolean flag, and creation and
 * modification details, as a data contract with change notification. Each of the nine properties
 * has a private backing field. Its setter does nothing when the new value equals the stored one;
 * otherwise it stores the value and raises PropertyChanged with the property's own name.
 * DataMember orders 0 to 8 set the serialized element sequence.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System;
namespace WebServices100.Model.DataContract
{  
    [DataContract(Namespace = "http://www.vendor.example/WebServices100")]
    public  class Pays: INotifyPropertyChanged
	{
		public Pays()
		{
		}
		
		
		
		
		
	   # region Intitule
		private string _Intitule = default(string);
		/// <summary>
		/// Order values set the element sequence that the serializer writes and expects on reading.
		/// Inserting a member between existing ones means renumbering every member after it.
		/// </summary>
		[DataMember(Order=0)]
		public string Intitule {
			get {
				return _Intitule;
			}
			set {
				if (_Intitule == value) return;
				
				_Intitule = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Intitule"));
				
			}
		}
		#endregion
	   # region Code
		private string _Code = default(string);
		[DataMember(Order=1)]
		public string Code {
			get {
				return _Code;
			}
			set {
				// String comparison is by content and case-sensitive, so changing only the case of
				// a code counts as a change, stores it and raises the event.
				if (_Code == value) return;
				
				_Code = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Code"));
				
			}
		}
		#endregion
	   # region CodeEdi
		private string _CodeEdi = default(string);
		[DataMember(Order=2)]
		public string CodeEdi {
			get {
				return _CodeEdi;
			}
			set {
				if (_CodeEdi == value) return;
				
				_CodeEdi = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CodeEdi"));
				
			}
		}
		#endregion
	   # region CodeIso
		private string _CodeIso = default(string);
		[DataMember(Order=3)]
		public string CodeIso {
			get {
				return _CodeIso;
			}
			set {
				if (_CodeIso == value) return;
				
				_CodeIso = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CodeIso"));
				
			}
		}
		#endregion
	   # region EstSepa
		private bool _EstSepa = default(bool);
		[DataMember(Order=4)]
		public bool EstSepa {
			get {
				return _EstSepa;
			}
			set {
				if (_EstSepa == value) return;
				
				_EstSepa = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EstSepa"));
				
			}
		}
		#endregion
	   # region Createur
		private string _Createur = default(string);
		[DataMember(Order=5)]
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
		[DataMember(Order=6)]
		public System.DateTime DateModification {
			get {
				return _DateModification;
			}
			set {
				// DateTime == compares ticks only, so a value that differs solely in Kind is
				// treated as equal and ignored.
				if (_DateModification == value) return;
				
				_DateModification = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DateModification"));
				
			}
		}
		#endregion
	   # region DateCreation
		private System.DateTime _DateCreation = default(System.DateTime);
		[DataMember(Order=7)]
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
		[DataMember(Order=8)]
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
		[field:NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        
		/// <summary>
		/// This method is protected so derived classes can raise notifications for their own
		/// properties through the same event.
		/// </summary>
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
