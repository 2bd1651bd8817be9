/*
 * Carries a contact record as a data contract of twenty serializable properties: identifiers,
 * civility and names, phone numbers and online handles, and creation and modification stamps. Each
 * setter stores a value and raises PropertyChanged only when it differs from the field. Numbers,
 * enums and dates are compared with the value type's own Equals, and text with an ordinal string
 * comparison. The event argument for each property is a member of PropertyChangedEventArgsCache
 * named after that property, not one built per call. Serialization reads and writes through these
 * properties in DataMember order 0 to 19, and no format checks happen here, so any string,
 * including null, is accepted.
 */
using WebServices100.Model.Enumeration;

namespace WebServices100.Model.DataContract
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class ContactTiers : object, System.ComponentModel.INotifyPropertyChanged
    {
        private int idField;

        private string numeroTiersField;

        private short idTypeContactField;

        private short idServiceContactField;

        private Civilite civiliteField;

        private string nomField;

        private string prenomField;

        private string fonctionField;

        private string telephoneField;

        private string gsmField;

        private string faxField;

        private string emailField;

        private string linkedInField;

        private string facebookField;

        private string skypeField;

        private string createurField;

        private System.DateTime dateModificationField;

        private System.DateTime dateCreationField;

        private string utilisateurCreateurField;

        private int cbMarqField;

        /// <summary>
        /// Empty. Fields start at their defaults (0, null, DateTime.MinValue and the enum's zero
        /// value) until set, and deserialization does not call this constructor.
        /// </summary>
        public ContactTiers()
        {
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public int Id
        {
            get { return idField; }
            set
            {
                // int.Equals behaves like ==, and the != true form only negates it, so the body
                // runs just when the id really changes.
                if (this.idField.Equals(value) != true)
                {
                    this.idField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.Id);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public string NumeroTiers
        {
            get { return this.numeroTiersField; }
            set
            {
                // Ordinal comparison: "A1" replacing "a1" counts as a change and notifies, while
                // reassigning an identical string does not.
                if (string.Equals(this.numeroTiersField, value, System.StringComparison.Ordinal) != true)
                {
                    this.numeroTiersField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.NumeroTiers);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public short IdTypeContact
        {
            get { return this.idTypeContactField; }
            set
            {
                // short.Equals(short) compares values directly. Callers holding an int must cast,
                // and a value outside -32768..32767 wraps in an unchecked context or throws in a
                // checked one before it reaches this setter.
                if (this.idTypeContactField.Equals(value) != true)
                {
                    this.idTypeContactField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.IdTypeContact);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public short IdServiceContact
        {
            get { return this.idServiceContactField; }
            set
            {
                // Uses the same value test as IdTypeContact. The two ids are independent, so
                // changing one never raises an event for the other.
                if (this.idServiceContactField.Equals(value) != true)
                {
                    this.idServiceContactField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.IdServiceContact);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public Civilite Civilite
        {
            get { return this.civiliteField; }
            set
            {
                // Civilite.Equals compares the underlying enum numbers. An undefined number cast
                // to Civilite is stored like any other value and raises the event if it differs.
                if (this.civiliteField.Equals(value) != true)
                {
                    this.civiliteField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.Civilite);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        public string Nom
        {
            get { return this.nomField; }
            set
            {
                // Nom and Prenom are compared separately, so replacing both raises two
                // PropertyChanged events, one per property, in the order the caller assigns them.
                if (string.Equals(this.nomField, value, System.StringComparison.Ordinal) != true)
                {
                    this.nomField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.Nom);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
        public string Prenom
        {
            get { return this.prenomField; }
            set
            {
                if (string.Equals(this.prenomField, value, System.StringComparison.Ordinal) != true)
                {
                    this.prenomField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.Prenom);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
        public string Fonction
        {
            get { return this.fonctionField; }
            set
            {
                // Fonction is free text, so trailing spaces or different casing make a distinct
                // value that is stored and announced.
                if (string.Equals(this.fonctionField, value, System.StringComparison.Ordinal) != true)
                {
                    this.fonctionField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.Fonction);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
        public string Telephone
        {
            get { return this.telephoneField; }
            set
            {
                // Telephone, Gsm and Fax hold numbers as raw strings, so "01 23" and "0123" are
                // different values to this comparison and switching between them notifies.
                if (string.Equals(this.telephoneField, value, System.StringComparison.Ordinal) != true)
                {
                    this.telephoneField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.Telephone);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
        public string Gsm
        {
            get { return this.gsmField; }
            set
            {
                if (string.Equals(this.gsmField, value, System.StringComparison.Ordinal) != true)
                {
                    this.gsmField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.Gsm);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 10)]
        public string Fax
        {
            get { return this.faxField; }
            set
            {
                if (string.Equals(this.faxField, value, System.StringComparison.Ordinal) != true)
                {
                    this.faxField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.Fax);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 11)]
        public string Email
        {
            get { return this.emailField; }
            set
            {
                // Email is compared by ordinal rules, so a change only in letter case still stores
                // and notifies.
                if (string.Equals(this.emailField, value, System.StringComparison.Ordinal) != true)
                {
                    this.emailField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.Email);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 12)]
        public string LinkedIn
        {
            get { return this.linkedInField; }
            set
            {
                // LinkedIn, Facebook and Skype follow the same pattern: null, empty and any other
                // string are all accepted and told apart.
                if (string.Equals(this.linkedInField, value, System.StringComparison.Ordinal) != true)
                {
                    this.linkedInField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.LinkedIn);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 13)]
        public string Facebook
        {
            get { return this.facebookField; }
            set
            {
                if (string.Equals(this.facebookField, value, System.StringComparison.Ordinal) != true)
                {
                    this.facebookField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.Facebook);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 14)]
        public string Skype
        {
            get { return this.skypeField; }
            set
            {
                if (string.Equals(this.skypeField, value, System.StringComparison.Ordinal) != true)
                {
                    this.skypeField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.Skype);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 15)]
        public string Createur
        {
            get { return this.createurField; }
            set
            {
                // Createur and UtilisateurCreateur are separate members with their own events, so
                // setting one leaves the other unchanged.
                if (string.Equals(this.createurField, value, System.StringComparison.Ordinal) != true)
                {
                    this.createurField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.Createur);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 16)]
        public System.DateTime DateModification
        {
            get { return this.dateModificationField; }
            set
            {
                // DateTime.Equals looks only at ticks, so a Local and a Utc value with the same
                // tick count compare equal and the stored Kind is kept.
                if (this.dateModificationField.Equals(value) != true)
                {
                    this.dateModificationField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.DateModification);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 17)]
        public System.DateTime DateCreation
        {
            get { return this.dateCreationField; }
            set
            {
                // Nothing here keeps DateCreation at or before DateModification, so either date
                // can be set in any order to any value.
                if (this.dateCreationField.Equals(value) != true)
                {
                    this.dateCreationField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.DateCreation);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 18)]
        public string UtilisateurCreateur
        {
            get { return this.utilisateurCreateurField; }
            set
            {
                if (string.Equals(this.utilisateurCreateurField, value, System.StringComparison.Ordinal) != true)
                {
                    this.utilisateurCreateurField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.UtilisateurCreateur);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 19)]
        public int CbMarq
        {
            get { return this.cbMarqField; }
            set
            {
                // Uses the same int comparison as Id. As the Order 19 member, it is the last
                // element written when the contact is serialized.
                if (this.cbMarqField.Equals(value) != true)
                {
                    this.cbMarqField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.CbMarq);
                }
            }
        }
        /// <summary>
        /// Not a DataMember, so subscribers never travel with a serialized contact, and a
        /// deserialized one starts with none.
        /// </summary>
        [field: System.NonSerialized()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against the event being emptied between the null check and the
            // invocation.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                // Runs each subscriber synchronously. An exception from a handler propagates out
                // of the property setter after the field has already been updated.
                handler(this, eventArgs);
            }
        }
    }
}
