/*
 * Carries a short Id and an Intitule as a serializable contract that raises PropertyChanged when
 * either value changes. OnPropertyChanged is the single place where the event is fired.
 */
namespace WebServices100.Model.DataContract
{
	using System;
	using System.Runtime.Serialization;
	using System.ComponentModel;
	
	[DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
	public class Gamme : INotifyPropertyChanged
	{
		[DataMember(Order = 0)]
		        public short Id
		        {
		            get
		            {
		                return this.id;
		            }
		            set
		            {
		                // Setting the same Id again returns before storing or notifying.
		                if (this.id == value)
		                {
		                    return;
		                }
		
		                this.id = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Id)));
		            }
		        }
		
		[DataMember(Order = 1)]
		        public string Intitule
		        {
		            get
		            {
		                return this.intitule;
		            }
		            set
		            {
		                if (string.Equals(this.intitule, value, StringComparison.Ordinal))
		                {
		                    return;
		                }
		
		                this.intitule = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Intitule)));
		            }
		        }
		
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			var changed = this.PropertyChanged;
			if (changed == null)
			{
				return;
			}
			changed(this, eventArgs);
		}
		
		private short id;
		
		private string intitule;
		
		/// <summary>
		/// Handlers are not serialized, so a deserialized instance starts with no subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		public Gamme()
		{
		}
		
		/// <summary>
		/// Assigns through the setters, but no handler can be attached yet inside the constructor,
		/// so no event fires here.
		/// </summary>
		public Gamme(short id, string intitule)
		{
			this.Id = id;
			this.Intitule = intitule;
		}
	}
}
