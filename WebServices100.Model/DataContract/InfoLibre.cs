namespace WebServices100.Model.DataContract
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// Informations libres pour le mode extensible.
    /// </summary>
    [DataContract(Namespace = "http://www.editeur.example/WebServices100")]
    public sealed class InfoLibre : INotifyPropertyChanged
    {
        #region fields
        private string _name;
        private TypeInfoLibre _type;
        private int _size;
        private bool _estCalculee;
        private object _value;
        #endregion

        #region constructeurs
        /// <summary>
        /// Initializes a new instance of the <see cref="InfoLibre" /> class.
        /// </summary>
        public InfoLibre()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InfoLibre" /> class.
        /// </summary>
        /// <param name="name">Nom de l'info libre.</param>
        /// <param name="type">Type data.</param>
        /// <param name="size">Taille max.</param>
        /// <param name="estCalculee"><c>true</c> si l'info lire est calculée.</param>
        public InfoLibre(string name, TypeInfoLibre type, int size, bool estCalculee) : this(name, type, size, estCalculee, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InfoLibre" /> class.
        /// </summary>
        /// <param name="name">Nom de l'info libre.</param>
        /// <param name="type">Type data.</param>
        /// <param name="size">Taille max.</param>
        /// <param name="estCalculee"><c>true</c> si l'info lire est calculée.</param>
        /// <param name="value">Valeur de l'info libre.</param>
        public InfoLibre(string name, TypeInfoLibre type, int size, bool estCalculee, object value)
        {
            // Assigned through the setters. No subscriber can exist yet, so nothing is raised
            // during construction.
            this.Name = name;
            this.Type = type;
            this.Size = size;
            this.EstCalculee = estCalculee;
            // Value is stored as given, with no check against Type or Size.
            this.Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InfoLibre" /> class.
        /// </summary>
        /// <param name="infoLibre">Information libre.</param>
        public InfoLibre(InfoLibre infoLibre) : this(infoLibre.Name, infoLibre.Type, infoLibre.Size, infoLibre.EstCalculee, infoLibre.Value)
        {
        }
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets le nom de l'info libre.
        /// </summary>
        /// <value>Nom de l'info libre.</value>
        [DataMember(Order = 0)]
        public string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                if (string.Equals(this._name, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._name = value;
                this.OnPropertyChanged(InfoLibre.EventArgsCache.Name);
            }
        }
        
        /// <summary>
        /// Gets or sets le type de l'info libre.
        /// </summary>
        /// <value>Type data.</value>
        [DataMember(Order = 1)]
        public TypeInfoLibre Type
        {
            get
            {
                return this._type;
            }

            set
            {
                // Changing Type leaves Value as it is. The two can disagree afterwards.
                if (this._type == value)
                {
                    return;
                }

                this._type = value;
                this.OnPropertyChanged(InfoLibre.EventArgsCache.Type);
            }
        }

        /// <summary>
        /// Gets or sets taille max.
        /// </summary>
        /// <value>Size.</value>
        [DataMember(Order = 2)]
        public int Size
        {
            get
            {
                return this._size;
            }

            set
            {
                // Size is not applied to Value here. Negative values are stored as given.
                if (this._size == value)
                {
                    return;
                }

                this._size = value;
                this.OnPropertyChanged(InfoLibre.EventArgsCache.Size);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether <c>true</c> si l'info lire est calculée.
        /// </summary>
        /// <value><c>true</c> si l'info lire est calculée.</value>
        [DataMember(Order = 3)]
        public bool EstCalculee
        {
            get
            {
                return this._estCalculee;
            }

            set
            {
                if (this._estCalculee == value)
                {
                    return;
                }

                this._estCalculee = value;
                this.OnPropertyChanged(InfoLibre.EventArgsCache.EstCalculee);
            }
        }

        /// <summary>
        /// Gets or sets valeur de l'info libre.
        /// </summary>
        /// <value>Valeur.</value>
        [DataMember(Order = 4)]
        public object Value
        {
            get
            {
                return this._value;
            }

            set
            {
                // Uses the value's own Equals: boxed 5 and boxed 5 are equal, but int 5 and long 5
                // are not, so the latter assignment notifies.
                if (object.Equals(this._value, value))
                {
                    return;
                }

                this._value = value;
                this.OnPropertyChanged(InfoLibre.EventArgsCache.Value);
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// Notifies the of property change.
        /// </summary>
        /// <param name="eventArgs">The event args.</param>
        private void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is read once into a local, so concurrent unsubscription cannot make the
            // call hit null.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion

        #region INotifyPropertyChanged Membres
        /// <summary>
        /// SE produit évenèment lors d'un chagement de la propriété instance
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region EventArgCache
        /// <summary>
        /// The cached names must match the property names for data binding to pick up the change.
        /// </summary>
        private static class EventArgsCache
        {
            internal static readonly PropertyChangedEventArgs Name = new PropertyChangedEventArgs("Name");
            internal static readonly PropertyChangedEventArgs Type = new PropertyChangedEventArgs("Type");
            internal static readonly PropertyChangedEventArgs Size = new PropertyChangedEventArgs("Size");
            internal static readonly PropertyChangedEventArgs EstCalculee = new PropertyChangedEventArgs("EstCalculee");
            internal static readonly PropertyChangedEventArgs Value = new PropertyChangedEventArgs("Value");
        }
        #endregion
    }
}
