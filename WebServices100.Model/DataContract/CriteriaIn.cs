namespace WebServices100.Model.DataContract
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Critère d'appartenance à une liste de valeurs.
    /// </summary>
    [DataContract(Namespace = "http://www.editeur.example/WebServices100")]
    public sealed class CriteriaIn : Criteria
    {
        #region fields
        private string _fieldName;
        private bool _isIn;
        private IEnumerable<object> _values;
        private bool _caseSensitive;
        #endregion

        #region constructeurs
        /// <summary>
        /// Initializes a new instance of the <see cref="CriteriaIn" /> class avec les arguments utilisés pour le constructeur.
        /// </summary>
        /// <param name="fieldName">Nom du champ</param>
        /// <param name="isIn">Si <c>true</c> alors le critère retourne ce qui est dans la liste de valeurs.</param>
        /// <param name="values">Valeurs contraintes.</param>
        public CriteriaIn(string fieldName, bool isIn, IEnumerable<object> values) : this(fieldName, isIn, values, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CriteriaIn" /> class avec les arguments utilisés pour le constructeur.
        /// </summary>
        /// <param name="fieldName">Nom du champ</param>
        /// <param name="isIn">Si <c>true</c> alors le critère retourne ce qui est dans la liste de valeurs.</param>
        /// <param name="values">Valeurs contraintes. Ne fonctionne pour le moment que avec les valeurs string.</param>
        /// <param name="caseSensitive">Si <c>true</c> le filtre se base sur la cass.</param>
        public CriteriaIn(string fieldName, bool isIn, IEnumerable<object> values, bool caseSensitive)
        {
            // Goes through the setters, so a handler attached later never sees these initial
            // values as changes.
            this.FieldName = fieldName;
            this.IsIn = isIn;
            this.Values = values;
            this.CaseSensitive = caseSensitive;
        }
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets le nom de champ contraint.
        /// </summary>
        /// <value>Nom de champ.</value>
        [DataMember(Order = 0)]
        public string FieldName
        {
            get
            {
                return this._fieldName;
            }

            set
            {
                // Ordinal comparison, so a change of case alone counts as a change and raises a
                // notification.
                if (string.Equals(this._fieldName, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this._fieldName = value;
                this.NotifyOfPropertyChange(CriteriaIn.EventArgsCache.FieldName);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether la contrainte signifie "in" ou "not in". si <c>true</c>, alors la contrainte vaut "in" sinon "not in".
        /// </summary>
        /// <value>si <c>true</c> alors le critère retourne ce qui est dans la liste de valeurs..</value>
        [DataMember(Order = 1)]
        public bool IsIn
        {
            get
            {
                return this._isIn;
            }

            set
            {
                if (this._isIn == value)
                {
                    return;
                }

                this._isIn = value;
                this.NotifyOfPropertyChange(CriteriaIn.EventArgsCache.IsIn);
            }
        }

        /// <summary>
        /// Gets or sets valeurs contraintes.
        /// </summary>
        /// <value>Valeurs contraintes.</value>
        [DataMember(Order = 2)]
        public IEnumerable<object> Values
        {
            get
            {
                return this._values;
            }

            set
            {
                // Reference comparison for most sequences. A new list with the same values still
                // notifies.
                if (object.Equals(this._values, value))
                {
                    return;
                }

                // Kept by reference, not copied. Later changes to the caller's collection show
                // through without notification.
                this._values = value;
                this.NotifyOfPropertyChange(CriteriaIn.EventArgsCache.Values);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether le filtre se base sur la cass.
        /// </summary>
        /// <value>Si <c>true</c> le filtre se base sur la cass.</value>
        [DataMember(Order = 3)]
        public bool CaseSensitive
        {
            get
            {
                return this._caseSensitive;
            }

            set
            {
                if (this._caseSensitive == value)
                {
                    return;
                }

                this._caseSensitive = value;
                this.NotifyOfPropertyChange(CriteriaIn.EventArgsCache.CaseSensitive);
            }
        }
        #endregion

        #region EventArgCache
        private static class EventArgsCache
        {
            internal static readonly System.ComponentModel.PropertyChangedEventArgs FieldName = new System.ComponentModel.PropertyChangedEventArgs("FieldName");
            internal static readonly System.ComponentModel.PropertyChangedEventArgs IsIn = new System.ComponentModel.PropertyChangedEventArgs("IsIn");
            internal static readonly System.ComponentModel.PropertyChangedEventArgs Values = new System.ComponentModel.PropertyChangedEventArgs("Values");
            /// <summary>
            /// The names must stay identical to the property names, because bindings match on the
            /// string.
            /// </summary>
            internal static readonly System.ComponentModel.PropertyChangedEventArgs CaseSensitive = new System.ComponentModel.PropertyChangedEventArgs("CaseSensitive");
        }
        #endregion
    }
}
