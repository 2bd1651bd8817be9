/*
 * Describes an internal numbering series as a serializable data contract with a title, a validity
 * flag and an int identifier. Each setter skips unchanged values, and otherwise stores the value
 * and notifies through OnPropertyChanged.
 */
namespace WebServices100.Model.DataContract
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract( Namespace = "http://www.vendor.example/WebServices100" )]
    public class SoucheInterne : INotifyPropertyChanged
    {
        private string _intitule;

        private bool _estValide;

        private int _id;

        [DataMember( Order = 0 )]
        public string Intitule
        {
            get
            {
                return _intitule;
            }

            set
            {
                // The comparison is case-insensitive, so a title that differs only in case is not
                // stored and raises no event.
                if ( string.Equals( _intitule, value, StringComparison.OrdinalIgnoreCase ) )
                {
                    return;
                }

                _intitule = value;
                OnPropertyChanged( EventArgs.Intitule );
            }
        }

        [DataMember( Order = 1 )]
        public bool EstValide
        {
            get
            {
                return _estValide;
            }

            set
            {
                if ( _estValide == value )
                {
                    return;
                }

                _estValide = value;
                OnPropertyChanged( EventArgs.EstValide );
            }
        }

        [DataMember( Order = 2 )]
        public int Id
        {
            get
            {
                return _id;
            }

            set
            {
                if ( _id == value )
                {
                    return;
                }

                _id = value;
                OnPropertyChanged( EventArgs.Id );
            }
        }

        /// <summary>
        /// The event's delegate field is excluded from serialization that honours NonSerialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged( PropertyChangedEventArgs eventArgs )
        {
            // The local copy keeps the null check and the invocation on the same delegate
            // instance.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            propertyChanged?.Invoke( this, eventArgs );
        }
    }
}
