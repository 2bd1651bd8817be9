/*
 * Describes a sales numbering series as a serializable data contract with change notification. It
 * holds a title, a validity flag, two journal codes and an int identifier. Each setter compares
 * the incoming value with the stored one, and returns when they match. Otherwise it stores the
 * value and calls OnPropertyChanged with an argument from EventArgs.
 */
namespace WebServices100.Model.DataContract
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract( Namespace = "http://www.vendor.example/WebServices100" )]
    public class SoucheVente : INotifyPropertyChanged
    {
        private string _intitule;

        private bool _estValide;

        private string _codeJournal;

        private string _codeJournalSituation;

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
                // Here the title uses an ordinal, case-sensitive comparison, while SoucheAchat and
                // SoucheInterne ignore case. Setting "vente" over "Vente" is therefore stored and
                // notified.
                if ( string.Equals( _intitule, value, StringComparison.Ordinal ) )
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
                // The journal codes, unlike the title, ignore case. "VTE" replacing "vte" is
                // treated as no change.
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
        public int Id
        {
            get
            {
                return _id;
            }

            set
            {
                // Id is an int here, while the purchase series uses a short, so the two contracts
                // do not share an identifier range.
                if ( _id == value )
                {
                    return;
                }

                _id = value;
                OnPropertyChanged( EventArgs.Id );
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged( PropertyChangedEventArgs eventArgs )
        {
            // The delegate is read once so that handlers removed on another thread cannot turn the
            // invocation into a null dereference.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            propertyChanged?.Invoke( this, eventArgs );
        }
    }
}
