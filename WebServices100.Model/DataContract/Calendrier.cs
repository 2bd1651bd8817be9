/*
 * Holds a calendar record as a data contract with eleven serializable properties, each backed by a
 * private field. Each setter compares the incoming value with the stored one. Only when they
 * differ does it store the value and raise PropertyChanged, using a prebuilt argument from
 * PropertyChangedEventArgsCache. Reading a property never raises anything, and assigning the value
 * already held does nothing, so listeners see one notification per real change. Serialization goes
 * through the properties, and the DataMember Order values fix the element sequence from Id first
 * to JoursLivraison last.
 */
using WebServices100.Model.Enumeration;

namespace WebServices100.Model.DataContract
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class Calendrier : object, System.ComponentModel.INotifyPropertyChanged
    {
        private int idField;

        private string intituleField;

        private PremierJourSemaine premierJourSemaineField;

        private PremiereSemaineAnnee premiereSemaineAnneeField;

        private JoursCochable joursOuvresField;

        private string createurField;

        private System.DateTime dateModificationField;

        private System.DateTime dateCreationField;

        private string utilisateurCreateurField;

        private JoursCochable joursCommandeField;

        private JoursCochable joursLivraisonField;

        /// <summary>
        /// Does nothing. DataContractSerializer builds instances without calling a constructor, so
        /// any initialisation added here would not run for deserialized calendars.
        /// </summary>
        public Calendrier()
        {
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public int Id
        {
            get { return this.idField; }
            set
            {
                // Plain int comparison: setting 5 over a stored 5 returns early with no event,
                // while setting 6 stores it and notifies.
                if (this.idField == value) return;
                this.idField = value;
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.Id);
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public string Intitule
        {
            get { return this.intituleField; }
            set
            {
                // Ordinal comparison is case-sensitive and culture-free, so changing "abc" to
                // "ABC" raises the event. Two nulls count as equal, but null and an empty string
                // differ, so swapping them stores and notifies.
                if (string.Equals(this.intituleField, value, System.StringComparison.Ordinal)) return;
                this.intituleField = value;
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.Intitule);
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public PremierJourSemaine PremierJourSemaine
        {
            get { return this.premierJourSemaineField; }
            set
            {
                // Enum values are compared by their underlying number, so an integer cast to
                // PremierJourSemaine that equals the stored member is treated as no change.
                if (this.premierJourSemaineField == value) return;
                this.premierJourSemaineField = value;
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.PremierJourSemaine);
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public PremiereSemaineAnnee PremiereSemaineAnnee
        {
            get { return this.premiereSemaineAnneeField; }
            set
            {
                if (this.premiereSemaineAnneeField == value) return;
                this.premiereSemaineAnneeField = value;
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.PremiereSemaineAnnee);
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public JoursCochable JoursOuvres
        {
            get { return this.joursOuvresField; }
            set
            {
                // object.Equals counts two nulls as equal and otherwise calls the stored value's
                // Equals. Whether a different JoursCochable with the same content counts as a
                // change therefore depends on how that type defines equality.
                if (object.Equals(this.joursOuvresField, value)) return;
                this.joursOuvresField = value;
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.JoursOuvres);
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        public string Createur
        {
            get { return this.createurField; }
            set
            {
                if (string.Equals(this.createurField, value, System.StringComparison.Ordinal)) return;
                this.createurField = value;
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.Createur);
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
        public System.DateTime DateModification
        {
            get { return this.dateModificationField; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so assigning the same
                // instant with a different Kind neither stores the new Kind nor notifies.
                if (System.DateTime.Equals(this.dateModificationField, value)) return;
                this.dateModificationField = value;
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.DateModification);
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
        public System.DateTime DateCreation
        {
            get { return this.dateCreationField; }
            set
            {
                if (System.DateTime.Equals(this.dateCreationField, value)) return;
                this.dateCreationField = value;
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.DateCreation);
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
        public string UtilisateurCreateur
        {
            get { return this.utilisateurCreateurField; }
            set
            {
                if (string.Equals(this.utilisateurCreateurField, value, System.StringComparison.Ordinal)) return;
                this.utilisateurCreateurField = value;
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.UtilisateurCreateur);
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
        public JoursCochable JoursCommande
        {
            get { return this.joursCommandeField; }
            set
            {
                if (object.Equals(this.joursCommandeField, value)) return;
                this.joursCommandeField = value;
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.JoursCommande);
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 10)]
        public JoursCochable JoursLivraison
        {
            get { return this.joursLivraisonField; }
            set
            {
                if (object.Equals(this.joursLivraisonField, value)) return;
                this.joursLivraisonField = value;
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.JoursLivraison);
            }
        }

        /// <summary>
        /// The field target applies the attribute to the event's hidden delegate field, keeping
        /// subscribers out of field-based serialization. DataContractSerializer skips it anyway
        /// because it carries no DataMember.
        /// </summary>
        [field: System.NonSerialized()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate first means a handler removed by another thread between the
            // null check and the call cannot turn the call into a null dereference.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                // Handlers run synchronously on the setter's thread after the new value has been
                // stored, so a handler reading the property sees the updated value.
                handler(this, eventArgs);
            }
        }
    }
}
