/*
 * Serializable Id and Intitule pair with change notification, with an int Id. Each setter skips
 * storing and notifying when the value is unchanged.
 */
namespace WebServices100.Model.DataContract
{
	using System;
	using System.Runtime.Serialization;
	using System.ComponentModel;
	
	[DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
	public class GammeArticle : INotifyPropertyChanged
	{
		[DataMember(Order = 0)]
		        public int Id
		        {
		            get
		            {
		                return this.id;
		            }
		            set
		            {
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
		                // Ordinal comparison treats values that differ only by case as a change.
		                if (string.Equals(this.intitule, value, StringComparison.Ordinal))
		                {
		                    return;
		                }
		
		                this.intitule = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Intitule)));
		            }
		        }
		
		/// <summary>
		/// Reads the event into a local so the null check and the call use the same delegate.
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
		
		private int id;
		
		private string intitule;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		public GammeArticle()
		{
		}
		
		/// <summary>
		/// The short id widens implicitly to the int Id, so values above short.MaxValue cannot pass
		/// through this constructor and must be set through the Id setter.
		/// </summary>
		public GammeArticle(short id, string intitule)
		{
			this.Id = id;
			this.Intitule = intitule;
		}
	}
}
