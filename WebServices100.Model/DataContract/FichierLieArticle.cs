/*
 * Carries the metadata of a file attached to an article as a data contract whose members are
 * serialized in the declared Order, and raises PropertyChanged for each actual change. Every
 * property follows one pattern: the setter compares the incoming value with its backing field and
 * returns without storing or notifying when they match. Otherwise it stores the value and passes a
 * cached event argument to OnPropertyChanged. Strings are compared ordinally, the int by value and
 * dates with DateTime.Equals.
 */
namespace WebServices100.Model.DataContract
{
    using System;
    using System.Runtime.Serialization;
    using System.ComponentModel;

    /// <summary>
    /// Fichier lié à un article.
    /// </summary>
    [DataContract(Namespace = "http://www.editeur.example/WebServices100")]
    public class FichierLieArticle : INotifyPropertyChanged
    {
        #region fields
        /// <summary>
        /// Backing fields start as null, zero or DateTime.MinValue, so a new instance reads those
        /// defaults until each setter runs.
        /// </summary>
        private string _reference;
        private string _nomFichier;
        private string _commentaire;
        private int _id;
        private string _typeMime;
        private string _createur;
        private DateTime _dateModification;
        private DateTime _dateCreation;
        private string _utilisateurCreateur;
        #endregion

        #region constructeurs

        /// <summary>
        /// Initializes a new instance of the <see cref="FichierLieArticle" /> class.
        /// </summary>
        public FichierLieArticle()
        {
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets la référence de l'article.
        /// </summary>
        [DataMember(Order = 0)]
        public string Reference
        {
            get
            {
                // Getters return the field as is with no defaulting, so unset strings read as
                // null.
                return this._reference;
            }

            set
            {
                // Ordinal comparison is case-sensitive and culture-free. Changing "ref" to "REF"
                // notifies, null to null does not, and null to an empty string does.
                if (String.Equals(this._reference, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this._reference = value;
                // The notification is raised after the field is stored, so handlers reading
                // Reference see the new value.
                this.OnPropertyChanged(FichierLieArticle.EventArgsCache.Reference);
            }
        }

        /// <summary>
        /// Gets or sets le nom du fichier
        /// </summary>
        [DataMember(Order = 1)]
        public string NomFichier
        {
            get
            {
                return this._nomFichier;
            }

            set
            {
                if (String.Equals(this._nomFichier, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this._nomFichier = value;
                this.OnPropertyChanged(FichierLieArticle.EventArgsCache.NomFichier);
            }
        }

        /// <summary>
        /// Gets or sets le commentaire.
        /// </summary>
        [DataMember(Order = 2)]
        public string Commentaire
        {
            get
            {
                return this._commentaire;
            }

            set
            {
                if (String.Equals(this._commentaire, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this._commentaire = value;
                this.OnPropertyChanged(FichierLieArticle.EventArgsCache.Commentaire);
            }
        }

        /// <summary>
        /// Gets or sets l'id du fichier.
        /// </summary>
        [DataMember(Order = 3)]
        public int Id
        {
            get
            {
                return this._id;
            }

            set
            {
                // Setting the Id it already holds, including 0 on a new instance, raises nothing.
                if (this._id == value)
                {
                    return;
                }

                this._id = value;
                this.OnPropertyChanged(FichierLieArticle.EventArgsCache.Id);
            }
        }

        /// <summary>
        /// Gets or sets le type de fichier.
        /// </summary>
        [DataMember(Order = 4)]
        public string TypeMime
        {
            get
            {
                return this._typeMime;
            }

            set
            {
                // Compared ordinally like the other strings, so "image/PNG" replacing "image/png"
                // counts as a change.
                if (String.Equals(this._typeMime, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this._typeMime = value;
                this.OnPropertyChanged(FichierLieArticle.EventArgsCache.TypeMime);
            }
        }

        /// <summary>
        /// Gets or sets le créateur.
        /// </summary>
        [DataMember(Order = 5)]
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
                this.OnPropertyChanged(FichierLieArticle.EventArgsCache.Createur);
            }
        }

        /// <summary>
        /// Gets or sets la date de dernière modification.
        /// </summary>
        [DataMember(Order = 6)]
        public DateTime DateModification
        {
            get
            {
                return this._dateModification;
            }

            set
            {
                // DateTime.Equals compares ticks only. A value that differs from the current one
                // only in Kind is treated as unchanged, so it is neither stored nor announced.
                if (DateTime.Equals(this._dateModification, value))
                {
                    return;
                }

                this._dateModification = value;
                this.OnPropertyChanged(FichierLieArticle.EventArgsCache.DateModification);
            }
        }

        /// <summary>
        /// Gets or sets la date de création.
        /// </summary>
        [DataMember(Order = 7)]
        public DateTime DateCreation
        {
            get
            {
                return this._dateCreation;
            }

            set
            {
                // Same tick-only comparison as DateModification: assigning DateTime.MinValue to a
                // new instance raises nothing.
                if (DateTime.Equals(this._dateCreation, value))
                {
                    return;
                }

                this._dateCreation = value;
                this.OnPropertyChanged(FichierLieArticle.EventArgsCache.DateCreation);
            }
        }

        /// <summary>
        /// Gets or sets l'utilisateur créateur.
        /// </summary>
        [DataMember(Order = 8)]
        public string UtilisateurCreateur
        {
            get
            {
                return this._utilisateurCreateur;
            }

            set
            {
                if (String.Equals(this._utilisateurCreateur, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this._utilisateurCreateur = value;
                // UtilisateurCreateur is separate from Createur. Each has its own backing field,
                // comparison and notification, and setting one never touches the other.
                this.OnPropertyChanged(FichierLieArticle.EventArgsCache.UtilisateurCreateur);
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
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot turn the invocation into a null
            // reference. Because the method is protected, subclasses can raise notifications
            // through this same path.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            // With no subscribers the change is simply not reported, but the stored value is
            // already updated.
            if (handler != null)
            {
                // Every handler receives this instance as sender and the shared cached argument,
                // so handlers must not expect a distinct argument object per raise.
                handler(this, eventArgs);
            }
        }
        #endregion

        #region EventArgCache
        /// <summary>
        /// One PropertyChangedEventArgs per property, created once and reused by every instance.
        /// Each string has to match the property name exactly for listeners that filter on
        /// PropertyName.
        /// </summary>
        private static class EventArgsCache
        {
            internal static readonly PropertyChangedEventArgs Reference = new PropertyChangedEventArgs("Reference");
            internal static readonly PropertyChangedEventArgs NomFichier = new PropertyChangedEventArgs("NomFichier");
            internal static readonly PropertyChangedEventArgs Commentaire = new PropertyChangedEventArgs("Commentaire");
            internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
            internal static readonly PropertyChangedEventArgs TypeMime = new PropertyChangedEventArgs("TypeMime");
            internal static readonly PropertyChangedEventArgs Createur = new PropertyChangedEventArgs("Createur");
            internal static readonly PropertyChangedEventArgs DateModification = new PropertyChangedEventArgs("DateModification");
            internal static readonly PropertyChangedEventArgs DateCreation = new PropertyChangedEventArgs("DateCreation");
            internal static readonly PropertyChangedEventArgs UtilisateurCreateur = new PropertyChangedEventArgs("UtilisateurCreateur");
        }
        #endregion
    }
}
