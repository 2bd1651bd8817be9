/*
 * Holds a serializable contract made of an Intitule and three Valeur/Type pairs, written in the
 * order Intitule, Valeur1, Type1 through Type3, that tells listeners when a property actually
 * changes. Each setter compares the new value with its backing field and returns early when they
 * are equal. Otherwise it stores the value and raises PropertyChanged through OnPropertyChanged.
 */
namespace WebServices100.Model.DataContract
{
	using System;
	using System.Runtime.Serialization;
	using System.ComponentModel;
	
	[DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
	public class FraisFixe : INotifyPropertyChanged
	{
		/// <summary>
		/// Order fixes the element sequence in the serialized form, so renumbering changes the wire
		/// format that clients expect.
		/// </summary>
		[DataMember(Order = 0)]
		        public string Intitule
		        {
		            get
		            {
		                return this.intitule;
		            }
		            set
		            {
		                // Ordinal comparison makes a change of case alone count as a change that
		                // raises the event, while null replaced by null does not.
		                if (string.Equals(this.intitule, value, StringComparison.Ordinal))
		                {
		                    return;
		                }
		
		                this.intitule = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Intitule)));
		            }
		        }
		
		[DataMember(Order = 1)]
		        public decimal Valeur1
		        {
		            get
		            {
		                return this.valeur1;
		            }
		            set
		            {
		                // decimal.Equals ignores scale, so setting 1.00m over 1.0m raises nothing
		                // and the field keeps 1.0m.
		                if (decimal.Equals(this.valeur1, value))
		                {
		                    return;
		                }
		
		                this.valeur1 = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Valeur1)));
		            }
		        }
		
		[DataMember(Order = 2)]
		        public TypeFrais Type1
		        {
		            get
		            {
		                return this.type1;
		            }
		            set
		            {
		                // Enum values compare by their underlying number, so any cast value, named
		                // or not, is stored when it differs.
		                if (this.type1 == value)
		                {
		                    return;
		                }
		
		                this.type1 = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Type1)));
		            }
		        }
		
		[DataMember(Order = 3)]
		        public decimal Valeur2
		        {
		            get
		            {
		                return this.valeur2;
		            }
		            set
		            {
		                if (decimal.Equals(this.valeur2, value))
		                {
		                    return;
		                }
		
		                this.valeur2 = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Valeur2)));
		            }
		        }
		
		[DataMember(Order = 4)]
		        public TypeFrais Type2
		        {
		            get
		            {
		                return this.type2;
		            }
		            set
		            {
		                if (this.type2 == value)
		                {
		                    return;
		                }
		
		                this.type2 = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Type2)));
		            }
		        }
		
		[DataMember(Order = 5)]
		        public decimal Valeur3
		        {
		            get
		            {
		                return this.valeur3;
		            }
		            set
		            {
		                if (decimal.Equals(this.valeur3, value))
		                {
		                    return;
		                }
		
		                this.valeur3 = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Valeur3)));
		            }
		        }
		
		[DataMember(Order = 6)]
		        public TypeFrais Type3
		        {
		            get
		            {
		                return this.type3;
		            }
		            set
		            {
		                if (this.type3 == value)
		                {
		                    return;
		                }
		
		                this.type3 = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Type3)));
		            }
		        }
		
		/// <summary>
		/// Copies the handler to a local before the null check, so an unsubscribe on another thread
		/// between the check and the call cannot leave a null delegate to invoke.
		/// </summary>
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			var changed = this.PropertyChanged;
			if (changed == null)
			{
				return;
			}
			changed(this, eventArgs);
		}
		
		private string intitule;
		
		private decimal valeur1;
		
		private TypeFrais type1;
		
		private decimal valeur2;
		
		private TypeFrais type2;
		
		private decimal valeur3;
		
		private TypeFrais type3;
		
		/// <summary>
		/// The attribute targets the compiler-generated backing field and keeps subscribers out of
		/// field-based serialization. The data contract itself writes only DataMember properties.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Leaves all values at their defaults. DataContractSerializer does not call this
		/// constructor when deserializing.
		/// </summary>
		public FraisFixe()
		{
		}
	}
}
