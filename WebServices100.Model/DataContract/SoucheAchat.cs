/*
 * Describes a purchase numbering series as a serializable data contract with change notification.
 * It holds a title, a validity flag, two journal codes and a short identifier. Each setter returns
 * early when the value is unchanged. Otherwise it stores the value and raises PropertyChanged
 * through OnPropertyChanged with an argument taken from EventArgs.
 */
namespace WebServices100.Model.DataContract
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract( Namespace = "http://www.vendor.example/WebServices100" )]
    public class SoucheAchat : INotifyPropertyChanged
    {
        private string _intitule;

        private bool _estValide;

        private string _codeJournal;

        private string _codeJournalSituation;

        /// <summary>
        /// The identifier is a short, unlike the int Id in SoucheVente and SoucheInterne, so values
        /// above 32767 cannot be held.
        /// </summary>
        private short _id;

        [DataMember( Order = 0 )]
        public string Intitule
        {
            get
            {
                return _intitule;
            }

            set
            {
                // The title, CodeJournal and CodeJournalSituation all ignore case when comparing.
                // Setting "ACH" over "ach" keeps "ach" and fires nothing.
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
        public string CodeJournal
        {
            get
            {
                return _codeJournal;
            }

            set
            {
                if ( string.Equals( _codeJournal, value, StringComparison.OrdinalIgnoreCase ) )
                {
                    return;
                }

                _codeJournal = value;
                OnPropertyChanged( EventArgs.CodeJournal );
            }
        }

        [DataMember( Order = 3 )]
        public string CodeJournalSituation
        {
            get
            {
                return _codeJournalSituation;
            }

            set
            {
                if ( string.Equals( _codeJournalSituation, value, StringComparison.OrdinalIgnoreCase ) )
                {
                    return;
                }

                _codeJournalSituation = value;
                OnPropertyChanged( EventArgs.CodeJournalSituation );
            }
        }

        [DataMember( Order = 4 )]
        public short Id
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
        /// Handlers live in a delegate field marked NonSerialized, so they are not carried across
        /// serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged( PropertyChangedEventArgs eventArgs )
        {
            // Reading the delegate into a local before invoking it avoids a race with concurrent
            // unsubscription.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            propertyChanged?.Invoke( this, eventArgs );
        }
    }
}
