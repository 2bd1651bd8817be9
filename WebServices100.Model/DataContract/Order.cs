/*
 * Pairs a field name with an OrderType as a sealed data contract that raises PropertyChanged when
 * either value changes.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System;
namespace WebServices100.Model.DataContract
{  
    [DataContract(Namespace = "http://www.vendor.example/WebServices100")]
    public  sealed class Order: INotifyPropertyChanged
	{
		public Order()
		{
		}

		/// <summary>
		/// Both assignments go through the setters, but nothing can have subscribed yet, so no
		/// handler runs. Passing null for fieldName leaves the field untouched, because it already
		/// starts as null.
		/// </summary>
		public Order(string fieldName, OrderType type)
		{
		    this.FieldName = fieldName;
		    this.OrderType = type;
		}



		
		
		#region FieldName
		private string _fieldName = default(string);
		[DataMember(Order=0)]
		public string FieldName {
			get {
				return _fieldName;
			}
			set {
				if (_fieldName == value) return;
				
				_fieldName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FieldName"));				
			}
		}
		#endregion
		#region OrderType
		private OrderType _orderType = default(OrderType);
		[DataMember(Order=1)]
		public OrderType OrderType {
			get {
				return _orderType;
			}
			set {
				if (_orderType == value) return;
				
				_orderType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OrderType"));				
			}
		}
		#endregion

		[field:NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        
		/// <summary>
		/// This method is private rather than protected because the class is sealed and no subclass
		/// can call it.
		/// </summary>
		private void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {            
        	PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }		
	} 	
}
