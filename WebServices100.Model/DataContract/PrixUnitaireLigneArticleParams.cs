/*
 * Holds the inputs for one unit-price request on an article line as a serializable data contract,
 * and tells listeners when any of them changes. Each property reads straight from its backing
 * field. Each setter first compares the new value with the stored one, and returns without doing
 * anything when they count as equal. Otherwise it stores the value and passes a
 * PropertyChangedEventArgs from EventArgs to OnPropertyChanged, which invokes any subscribed
 * handlers. Setters can run in any order, and none of them checks ranges or nulls.
 */
namespace WebServices100.Model.DataContract
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// The contract namespace qualifies every serialized element, so the sending side and the
    /// receiving side must use the same value or the members will not bind.
    /// </summary>
    [DataContract( Namespace = "http://www.vendor.example/WebServices100" )]
    public class PrixUnitaireLigneArticleParams : INotifyPropertyChanged
    {
        /// <summary>
        /// Until a setter or the deserializer writes them, the backing fields keep their type
        /// defaults: null strings, zero numbers, a null rate and the zero value of TypeDocument.
        /// </summary>
        private string _referenceArticle;

        private string _intituleConditionnement;

        private TypeDocument _typeDocument;

        private decimal _quantite;

        private short _idDevise;

        private decimal? _coursDevise;

        private string _numeroTiers;

        private int _idCategorieTarifaire;

        private int _idGamme1;

        private int _idGamme2;

        private int _idDepot;

        /// <summary>
        /// Order fixes where each member appears in the serialized XML. The sequence here runs from
        /// 0 to 10, so renumbering a member changes the wire layout that existing clients expect.
        /// </summary>
        [DataMember( Order = 0 )]
        public string ReferenceArticle
        {
            get
            {
                return _referenceArticle;
            }

            set
            {
                // The comparison ignores case, so a change of case alone is dropped. For example,
                // setting "abc12" while "ABC12" is held keeps "ABC12" and raises no event. Two
                // nulls also count as equal, but null against any string does not.
                if ( string.Equals( _referenceArticle, value, StringComparison.OrdinalIgnoreCase ) )
                {
                    return;
                }

                _referenceArticle = value;
                OnPropertyChanged( EventArgs.ReferenceArticle );
            }
        }

        [DataMember( Order = 1 )]
        public string IntituleConditionnement
        {
            get
            {
                return _intituleConditionnement;
            }

            set
            {
                if ( string.Equals( _intituleConditionnement, value, StringComparison.OrdinalIgnoreCase ) )
                {
                    return;
                }

                _intituleConditionnement = value;
                OnPropertyChanged( EventArgs.IntituleConditionnement );
            }
        }

        [DataMember( Order = 2 )]
        public TypeDocument TypeDocument
        {
            get
            {
                return _typeDocument;
            }

            set
            {
                // Enum values are compared by their underlying number, so only a different member
                // of TypeDocument counts as a change.
                if ( _typeDocument == value )
                {
                    return;
                }

                _typeDocument = value;
                OnPropertyChanged( EventArgs.TypeDocument );
            }
        }

        [DataMember( Order = 3 )]
        public decimal Quantite
        {
            get
            {
                return _quantite;
            }

            set
            {
                // decimal equality compares numeric value and ignores scale. Setting 2.50 while
                // 2.5 is held therefore keeps 2.5 and raises nothing.
                if ( decimal.Equals( _quantite, value ) )
                {
                    return;
                }

                _quantite = value;
                OnPropertyChanged( EventArgs.Quantite );
            }
        }

        [DataMember( Order = 4 )]
        public short IdDevise
        {
            get
            {
                return _idDevise;
            }

            set
            {
                if ( _idDevise == value )
                {
                    return;
                }

                _idDevise = value;
                OnPropertyChanged( EventArgs.IdDevise );
            }
        }

        [DataMember( Order = 5 )]
        public decimal? CoursDevise
        {
            get
            {
                return _coursDevise;
            }

            set
            {
                // Nullable.Equals treats two nulls as equal, and null against any value as
                // different. Clearing a rate that is set, or setting one that was null, therefore
                // raises the event.
                if ( Nullable.Equals( _coursDevise, value ) )
                {
                    return;
                }

                _coursDevise = value;
                OnPropertyChanged( EventArgs.CoursDevise );
            }
        }

        [DataMember( Order = 6 )]
        public string NumeroTiers
        {
            get
            {
                return _numeroTiers;
            }

            set
            {
                if ( string.Equals( _numeroTiers, value, StringComparison.OrdinalIgnoreCase ) )
                {
                    return;
                }

                _numeroTiers = value;
                OnPropertyChanged( EventArgs.NumeroTiers );
            }
        }

        [DataMember( Order = 7 )]
        public int IdCategorieTarifaire
        {
            get
            {
                return _idCategorieTarifaire;
            }

            set
            {
                if ( _idCategorieTarifaire == value )
                {
                    return;
                }

                _idCategorieTarifaire = value;
                OnPropertyChanged( EventArgs.IdCategorieTarifaire );
            }
        }

        [DataMember( Order = 8 )]
        public int IdGamme1
        {
            get
            {
                return _idGamme1;
            }

            set
            {
                if ( _idGamme1 == value )
                {
                    return;
                }

                _idGamme1 = value;
                OnPropertyChanged( EventArgs.IdGamme1 );
            }
        }

        [DataMember( Order = 9 )]
        public int IdGamme2
        {
            get
            {
                return _idGamme2;
            }

            set
            {
                if ( _idGamme2 == value )
                {
                    return;
                }

                _idGamme2 = value;
                OnPropertyChanged( EventArgs.IdGamme2 );
            }
        }

        [DataMember( Order = 10 )]
        public int IdDepot
        {
            get
            {
                return _idDepot;
            }

            set
            {
                if ( _idDepot == value )
                {
                    return;
                }

                _idDepot = value;
                OnPropertyChanged( EventArgs.IdDepot );
            }
        }

        /// <summary>
        /// NonSerialized applies to the compiler-generated delegate field behind the event, so
        /// subscribed handlers are not written out. Data contract serialization writes only
        /// DataMember members in any case.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged( PropertyChangedEventArgs eventArgs )
        {
            // The delegate is read once into a local, so a handler removed on another thread
            // between the null test and the call cannot cause a null reference.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            propertyChanged?.Invoke( this, eventArgs );
        }
    }
}
