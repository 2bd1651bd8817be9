/*
 * Carries the metadata of a file attached to a document, identified by document number and
 * TypeDocument. It is a data contract serialized in the declared Order, and it raises
 * PropertyChanged for each actual change. Each setter compares the incoming value with its backing
 * field and returns early when they match. Otherwise it stores the value and hands a cached event
 * argument to OnPropertyChanged. Strings use ordinal comparison, the enum and the int use ==,
 * Transmettre uses Nullable.Equals and the dates use DateTime.Equals.
 */
namespace WebServices100.Model.DataContract
{
    using System;
    using System.Runtime.Serialization;
    using System.ComponentModel;

    /// <summary>
    /// Fichier lié à un document.
    /// </summary>
    [DataContract(Namespace = "http://www.editeur.example/WebServices100")]
    public class FichierLieDocument : INotifyPropertyChanged
    {
        #region fields
        /// <summary>
        /// Fields start as null, zero, default(TypeDocument) and DateTime.MinValue until their
        /// setters run, and Transmettre starts as null.
        /// </summary>
        private string _numeroDocument;
        private TypeDocument _typeDocument;
        private string _intitule;
        private string _nomFichier;
        private int _id;
        /// <summary>
        /// Nullable, so that an unset value is distinct from 0. The setter keeps that distinction.
        /// </summary>
        private short? _transmettre;
        private string _typeMime;
        private string _createur;
        private DateTime _dateModification;
        private DateTime _dateCreation;
        private string _utilisateurCreateur;
        #endregion

        #region constructeurs

        /// <summary>
        /// Initializes a new instance of the <see cref="FichierLieDocument" /> class.
        /// </summary>
        public FichierLieDocument()
        {
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets le numéro du document.
        /// </summary>
        [DataMember(Order = 0)]
        public string NumeroDocument
        {
            get
            {
                return this._numeroDocument;
            }

            set
            {
                // Ordinal, case-sensitive comparison. A document number that changes only in
                // letter case counts as a change and notifies, while null replaced by null does
                // not.
                if (String.Equals(this._numeroDocument, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this._numeroDocument = value;
                // Raised only after the field is stored, so a handler that reads NumeroDocument
                // sees the new number.
                this.OnPropertyChanged(FichierLieDocument.EventArgsCache.NumeroDocument);
            }
        }

        /// <summary>
        /// Gets or sets le type de document.
        /// </summary>
        [DataMember(Order = 1)]
        public TypeDocument TypeDocument
        {
            get
            {
                return this._typeDocument;
            }

            set
            {
                // Enum values compare by their underlying number. A new instance already holds
                // default(TypeDocument), so assigning that value raises nothing.
                if (this._typeDocument == value)
                {
                    return;
                }

                this._typeDocument = value;
                this.OnPropertyChanged(FichierLieDocument.EventArgsCache.TypeDocument);
            }
        }

        /// <summary>
        /// Gets or sets l'intitulé.
        /// </summary>
        [DataMember(Order = 2)]
        public string Intitule
        {
            get
            {
                return this._intitule;
            }

            set
            {
                if (String.Equals(this._intitule, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this._intitule = value;
                this.OnPropertyChanged(FichierLieDocument.EventArgsCache.Intitule);
            }
        }

        /// <summary>
        /// Gets or sets le nom du fichier.
        /// </summary>
        [DataMember(Order = 3)]
        public string NomFichier
        {
            get
            {
                // Getters return the backing field unchanged, so unset strings read as null and
                // Transmettre reads as null, not 0.
                return this._nomFichier;
            }

            set
            {
                if (String.Equals(this._nomFichier, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this._nomFichier = value;
                this.OnPropertyChanged(FichierLieDocument.EventArgsCache.NomFichier);
            }
        }

        /// <summary>
        /// Gets or sets l'id du document.
        /// </summary>
        [DataMember(Order = 4)]
        public int Id
        {
            get
            {
                return this._id;
            }

            set
            {
                // Assigning 0 to a new instance matches the default and raises nothing.
                if (this._id == value)
                {
                    return;
                }

                this._id = value;
                this.OnPropertyChanged(FichierLieDocument.EventArgsCache.Id);
            }
        }
        
        /// <summary>
        /// Gets or sets le type de transmission.
        /// </summary>
        [DataMember(Order = 5)]
        public short? Transmettre
        {
            get
            {
                return this._transmettre;
            }

            set
            {
                // Nullable.Equals is true when both are null or both hold the same number. Null
                // against 0 counts as a difference, so setting 0 on a new instance stores it and
                // notifies, while setting 0 again does not.
                if (Nullable.Equals<Int16>(this._transmettre, value))
                {
                    return;
                }

                this._transmettre = value;
                this.OnPropertyChanged(FichierLieDocument.EventArgsCache.Transmettre);
            }
        }

        /// <summary>
        /// Gets or sets le type de fichier.
        /// </summary>
        [DataMember(Order = 6)]
        public string TypeMime
        {
            get
            {
                return this._typeMime;
            }

            set
            {
                // TypeMime uses the same ordinal rule as the other strings, so only the exact
                // character sequence counts as unchanged.
                if (String.Equals(this._typeMime, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this._typeMime = value;
                this.OnPropertyChanged(FichierLieDocument.EventArgsCache.TypeMime);
            }
        }

        /// <summary>
        /// Gets or sets le créateur.
        /// </summary>
        [DataMember(Order = 7)]
        public string Createur
        {
            get
            {
                return this._createur;
            }

            set
            {
                if (String.Equals(this._createur, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this._createur = value;
                this.OnPropertyChanged(FichierLieDocument.EventArgsCache.Createur);
            }
        }

        /// <summary>
        /// Gets or sets la date de dernière modification.
        /// </summary>
        [DataMember(Order = 8)]
        public DateTime DateModification
        {
            get
            {
                return this._dateModification;
            }

            set
            {
                // DateTime.Equals compares ticks only. A value differing solely in Kind is seen as
                // unchanged, so the stored Kind stays as it was.
                if (DateTime.Equals(this._dateModification, value))
                {
                    return;
                }

                this._dateModification = value;
                this.OnPropertyChanged(FichierLieDocument.EventArgsCache.DateModification);
            }
        }

        /// <summary>
        /// Gets or sets la date de création.
        /// </summary>
        [DataMember(Order = 9)]
        public DateTime DateCreation
        {
            get
            {
                return this._dateCreation;
            }

            set
            {
                // Same tick comparison: on a new instance, assigning DateTime.MinValue matches the
                // default and raises nothing.
                if (DateTime.Equals(this._dateCreation, value))
                {
                    return;
                }

                this._dateCreation = value;
                this.OnPropertyChanged(FichierLieDocument.EventArgsCache.DateCreation);
            }
        }
        
        /// <summary>
        /// Gets or sets l'utilisateur créateur.
        /// </summary>
        [DataMember(Order = 10)]
        public string UtilisateurCreateur
        {
            get
            {
                return this._utilisateurCreateur;
            }

            set
            {
                // Kept apart from Createur. Each has its own field, check and notification, and
                // setting one never touches the other.
                if (String.Equals(this._utilisateurCreateur, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this._utilisateurCreateur = value;
                this.OnPropertyChanged(FichierLieDocument.EventArgsCache.UtilisateurCreateur);
            }
        }

        #endregion

        #region INotifyPropertyChanged Membres
        /// <summary>
        /// SE produit évenèment lors d'un chagement de la propriété instance
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies the of property change.
        /// </summary>
        /// <param name="eventArgs">The event args.</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local before the null test, so a handler unsubscribed on
            // another thread cannot leave a null reference between the test and the call. Because
            // the method is protected, subclasses can also raise notifications through the same
            // path.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            // With no subscribers nothing is reported, but the field is already updated.
            if (handler != null)
            {
                // Each handler gets this instance as sender and the shared cached argument, not a
                // fresh object per raise.
                handler(this, eventArgs);
            }
        }
        #endregion

        #region EventArgCache
        /// <summary>
        /// One PropertyChangedEventArgs per property, created once and reused by all instances.
        /// Each string must match its property name exactly, including Transmettre and
        /// TypeDocument, for listeners that filter on PropertyName.
        /// </summary>
        private static class EventArgsCache
        {
            internal static readonly PropertyChangedEventArgs NumeroDocument = new PropertyChangedEventArgs("NumeroDocument");
            internal static readonly PropertyChangedEventArgs TypeDocument = new PropertyChangedEventArgs("TypeDocument");
            internal static readonly PropertyChangedEventArgs Intitule = new PropertyChangedEventArgs("Intitule");
            internal static readonly PropertyChangedEventArgs NomFichier = new PropertyChangedEventArgs("NomFichier");
            internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
            internal static readonly PropertyChangedEventArgs Transmettre = new PropertyChangedEventArgs("Transmettre");
            internal static readonly PropertyChangedEventArgs TypeMime = new PropertyChangedEventArgs("TypeMime");
            internal static readonly PropertyChangedEventArgs Createur = new PropertyChangedEventArgs("Createur");
            internal static readonly PropertyChangedEventArgs DateModification = new PropertyChangedEventArgs("DateModification");
            internal static readonly PropertyChangedEventArgs DateCreation = new PropertyChangedEventArgs("DateCreation");
            internal static readonly PropertyChangedEventArgs UtilisateurCreateur = new PropertyChangedEventArgs("UtilisateurCreateur");
        }
        #endregion
    }
}
