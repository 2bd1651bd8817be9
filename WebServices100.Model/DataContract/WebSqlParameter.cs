/*
 * Describes one database command parameter as a data contract: its name, System.Data.DbType,
 * ParameterDirection, nullability, value, precision, scale and size. All eight members follow the
 * same pattern. Each setter skips equal values; otherwise it stores the value and raises
 * PropertyChanged with the property name. DataMember orders 0 to 7 set the serialized sequence.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System;
namespace WebServices100.Model.DataContract
{  
    [DataContract(Namespace = "http://www.vendor.example/WebServices100")]
    public  class WebSqlParameter: INotifyPropertyChanged
	{
		public WebSqlParameter()
		{
		}
		
		
		
		
		
	   # region ParameterName
		private string _ParameterName = default(string);
		[DataMember(Order=0)]
		public string ParameterName {
			get {
				return _ParameterName;
			}
			set {
				if (_ParameterName == value) return;
				
				_ParameterName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ParameterName"));
				
			}
		}
		#endregion
	   # region SqlDbType
		/// <summary>
		/// The field starts at default(DbType), which is DbType.AnsiString, the enum's zero member.
		/// </summary>
		private System.Data.DbType _SqlDbType = default(System.Data.DbType);
		[DataMember(Order=1)]
		public System.Data.DbType SqlDbType {
			get {
				return _SqlDbType;
			}
			set {
				if (_SqlDbType == value) return;
				
				_SqlDbType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SqlDbType"));
				
			}
		}
		#endregion
	   # region Direction
		private System.Data.ParameterDirection _Direction = default(System.Data.ParameterDirection);
		[DataMember(Order=2)]
		public System.Data.ParameterDirection Direction {
			get {
				return _Direction;
			}
			set {
				if (_Direction == value) return;
				
				_Direction = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Direction"));
				
			}
		}
		#endregion
	   # region IsNullable
		private bool _IsNullable = default(bool);
		[DataMember(Order=3)]
		public bool IsNullable {
			get {
				return _IsNullable;
			}
			set {
				if (_IsNullable == value) return;
				
				_IsNullable = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IsNullable"));
				
			}
		}
		#endregion
	   # region Value
		private object _Value = default(object);
		[DataMember(Order=4)]
		public object Value {
			get {
				return _Value;
			}
			set {
				// object.Equals handles null on either side and compares boxed values by value. A
				// new boxed 5 against a stored int 5 raises nothing. A boxed 5L against a stored
				// int 5 is unequal, so it is stored and raises the event.
				if (object.Equals(_Value, value)) return;
				
				_Value = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Value"));
				
			}
		}
		#endregion
	   # region Precision
		/// <summary>
		/// Precision and Scale are bytes, so each holds a value from 0 to 255.
		/// </summary>
		private byte _Precision = default(byte);
		[DataMember(Order=5)]
		public byte Precision {
			get {
				return _Precision;
			}
			set {
				if (_Precision == value) return;
				
				_Precision = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Precision"));
				
			}
		}
		#endregion
	   # region Scale
		private byte _Scale = default(byte);
		[DataMember(Order=6)]
		public byte Scale {
			get {
				return _Scale;
			}
			set {
				if (_Scale == value) return;
				
				_Scale = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Scale"));
				
			}
		}
		#endregion
	   # region Size
		private int _Size = default(int);
		[DataMember(Order=7)]
		public int Size {
			get {
				return _Size;
			}
			set {
				if (_Size == value) return;
				
				_Size = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Size"));
				
			}
		}
		#endregion
		/// <summary>
		/// Targeting the field keeps the delegate behind the event, and every subscriber with it,
		/// out of field-based serialization.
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
