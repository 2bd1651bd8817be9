/*
 * Describes one payment recorded against a document as a serializable data contract that reports
 * its own changes. The payment is linked through TypeDocument and NumeroDocument, and it carries
 * an amount, a currency amount, dates, a label, a payment mode, a paid flag, creator details and
 * an optional online-payment reference and address. Every property reads its backing field. Every
 * setter skips storing and notifying when the new value counts as equal to the current one.
 * Otherwise it stores the value and passes a PropertyChangedEventArgs from EventArgs to
 * OnPropertyChanged. The setters do not validate values, and no setter depends on another having
 * run first.
 */
namespace WebServices100.Model.DataContract
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// Both sides of the exchange must use this contract namespace, because the serialized element
    /// names are qualified by it.
    /// </summary>
    [DataContract( Namespace = "http://www.vendor.example/WebServices100" )]
    public class Reglement : INotifyPropertyChanged
    {
        private int _id;

        private TypeDocument _typeDocument;

        private string _numeroDocument;

        private decimal _valeur;

        private TypeRepartitionReglement _typeValeur;

        private decimal _montantDevise;

        private DateTime _date;

        private string _libelle;

        private short _idModeReglement;

        private bool _regle;

        private string _createur;

        private DateTime _dateModification;

        private DateTime _dateCreation;

        private string _utilisateurCreateur;

        private Guid? _referencePaiementLigne;

        private string _urlPaiementLigne;

        /// <summary>
        /// Order values here run from 0 to 15 and set the element sequence in the serialized form.
        /// Inserting or renumbering a member shifts that sequence for every existing consumer.
        /// </summary>
        [DataMember( Order = 0 )]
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

        [DataMember( Order = 1 )]
        public TypeDocument TypeDocument
        {
            get
            {
                return _typeDocument;
            }

            set
            {
                if ( _typeDocument == value )
                {
                    return;
                }

                _typeDocument = value;
                OnPropertyChanged( EventArgs.TypeDocument );
            }
        }

        [DataMember( Order = 2 )]
        public string NumeroDocument
        {
            get
            {
                return _numeroDocument;
            }

            set
            {
                // The document number is compared without regard to case. Replacing "FA001" with
                // "fa001" keeps "FA001" and sends no notification.
                if ( string.Equals( _numeroDocument, value, StringComparison.OrdinalIgnoreCase ) )
                {
                    return;
                }

                _numeroDocument = value;
                OnPropertyChanged( EventArgs.NumeroDocument );
            }
        }

        [DataMember( Order = 3 )]
        public decimal Valeur
        {
            get
            {
                return _valeur;
            }

            set
            {
                // Decimal equality ignores trailing zeros. Setting 100.00 over 100 is treated as
                // no change, so the stored scale stays as it was.
                if ( decimal.Equals( _valeur, value ) )
                {
                    return;
                }

                _valeur = value;
                OnPropertyChanged( EventArgs.Valeur );
            }
        }

        [DataMember( Order = 4 )]
        public TypeRepartitionReglement TypeValeur
        {
            get
            {
                return _typeValeur;
            }

            set
            {
                // Valeur is stored as given, and TypeValeur is kept beside it without any
                // cross-check. Switching the enum while the amount stays the same raises an event
                // only for TypeValeur.
                if ( _typeValeur == value )
                {
                    return;
                }

                _typeValeur = value;
                OnPropertyChanged( EventArgs.TypeValeur );
            }
        }

        [DataMember( Order = 5 )]
        public decimal MontantDevise
        {
            get
            {
                return _montantDevise;
            }

            set
            {
                if ( decimal.Equals( _montantDevise, value ) )
                {
                    return;
                }

                _montantDevise = value;
                OnPropertyChanged( EventArgs.MontantDevise );
            }
        }

        [DataMember( Order = 6 )]
        public DateTime Date
        {
            get
            {
                return _date;
            }

            set
            {
                // DateTime.Equals compares ticks only, not Kind. A UTC value with the same ticks
                // as the stored local value counts as equal, so the stored Kind is kept and no
                // event fires.
                if ( DateTime.Equals( _date, value ) )
                {
                    return;
                }

                _date = value;
                OnPropertyChanged( EventArgs.Date );
            }
        }

        [DataMember( Order = 7 )]
        public string Libelle
        {
            get
            {
                return _libelle;
            }

            set
            {
                // Unlike most text members in these contracts, the label uses an ordinal
                // comparison. Changing "acompte" to "Acompte" is stored and notified.
                if ( string.Equals( _libelle, value, StringComparison.Ordinal ) )
                {
                    return;
                }

                _libelle = value;
                OnPropertyChanged( EventArgs.Libelle );
            }
        }

        [DataMember( Order = 8 )]
        public short IdModeReglement
        {
            get
            {
                return _idModeReglement;
            }

            set
            {
                if ( _idModeReglement == value )
                {
                    return;
                }

                _idModeReglement = value;
                OnPropertyChanged( EventArgs.IdModeReglement );
            }
        }

        [DataMember( Order = 9 )]
        public bool Regle
        {
            get
            {
                return _regle;
            }

            set
            {
                // Only a real flip between true and false raises the event. Assigning the same
                // flag again does nothing.
                if ( _regle == value )
                {
                    return;
                }

                _regle = value;
                OnPropertyChanged( EventArgs.Regle );
            }
        }

        [DataMember( Order = 10 )]
        public string Createur
        {
            get
            {
                return _createur;
            }

            set
            {
                if ( string.Equals( _createur, value, StringComparison.OrdinalIgnoreCase ) )
                {
                    return;
                }

                _createur = value;
                OnPropertyChanged( EventArgs.Createur );
            }
        }

        [DataMember( Order = 11 )]
        public DateTime DateModification
        {
            get
            {
                return _dateModification;
            }

            set
            {
                // The modification and creation stamps are plain settable members. Nothing here
                // updates them when other properties change, so callers must set them themselves.
                if ( DateTime.Equals( _dateModification, value ) )
                {
                    return;
                }

                _dateModification = value;
                OnPropertyChanged( EventArgs.DateModification );
            }
        }

        [DataMember( Order = 12 )]
        public DateTime DateCreation
        {
            get
            {
                return _dateCreation;
            }

            set
            {
                if ( DateTime.Equals( _dateCreation, value ) )
                {
                    return;
                }

                _dateCreation = value;
                OnPropertyChanged( EventArgs.DateCreation );
            }
        }

        [DataMember( Order = 13 )]
        public string UtilisateurCreateur
        {
            get
            {
                return _utilisateurCreateur;
            }

            set
            {
                if ( string.Equals( _utilisateurCreateur, value, StringComparison.OrdinalIgnoreCase ) )
                {
                    return;
                }

                _utilisateurCreateur = value;
                OnPropertyChanged( EventArgs.UtilisateurCreateur );
            }
        }

        [DataMember( Order = 14 )]
        public Guid? ReferencePaiementLigne
        {
            get
            {
                return _referencePaiementLigne;
            }

            set
            {
                // Nullable.Equals returns true for two nulls or two equal Guids. Removing a
                // reference that was set, or adding one where there was none, notifies listeners.
                if ( Nullable.Equals( _referencePaiementLigne, value ) )
                {
                    return;
                }

                _referencePaiementLigne = value;
                OnPropertyChanged( EventArgs.ReferencePaiementLigne );
            }
        }

        [DataMember( Order = 15 )]
        public string URLPaiementLigne
        {
            get
            {
                return _urlPaiementLigne;
            }

            set
            {
                // The payment address is compared ordinally, so a change of case alone counts as a
                // new value and raises the event.
                if ( string.Equals( _urlPaiementLigne, value, StringComparison.Ordinal ) )
                {
                    return;
                }

                _urlPaiementLigne = value;
                OnPropertyChanged( EventArgs.URLPaiementLigne );
            }
        }

        /// <summary>
        /// NonSerialized targets the event's hidden delegate field, so handlers stay out of any
        /// serializer that honours it. DataMember-based serialization skips the field regardless.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged( PropertyChangedEventArgs eventArgs )
        {
            // Taking a local copy means the null test and the call see the same delegate, even if
            // subscribers change concurrently.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            propertyChanged?.Invoke( this, eventArgs );
        }
    }
}
