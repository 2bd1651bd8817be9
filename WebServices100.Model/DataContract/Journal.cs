/*
 * Carries one journal's settings as a serializable data contract whose fourteen members are
 * written in the order given by their DataMember Order values, 0 through 13. Every property
 * follows the same pattern: the getter returns its private field, and the setter compares the
 * incoming value with the stored one and returns early when they are equal. Otherwise the setter
 * stores the value and passes a prebuilt argument object from ProprieteJournal to
 * RaisePropertyChangedEvent. Because the field is written before the event is raised, listeners
 * that read the property back see the new value. Nothing is validated, so null strings and default
 * dates are accepted as given.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
// ReSharper disable UnusedMemberInSuper.Global
// ReSharper disable MemberCanBePrivate.Global

namespace WebServices100.Model.DataContract
{
    /// <summary>
    /// Représente une structure de données représentant un journal.
    /// </summary>
    [DataContract(Namespace = "http://www.editeur.example/WebServices100")]
    public class Journal : INotifyPropertyChanged
    {
        #region Champs
        /// <summary>
        /// Until a setter or the serializer fills them, fields hold their defaults: null strings,
        /// false flags, DateTime.MinValue dates, and default(T) for TypeJournal and
        /// TypeNumerotationPieceJournal.
        /// </summary>
        private string m_CodeJournal;
        private string m_Intitule;
        private TypeJournal m_TypeJournal;
        private TypeNumerotationPieceJournal m_TypeNumerotationPiece;
        private string m_CompteGeneral;
        private bool m_EstAnalytique;
        private bool m_EstEnSommeil;
        private string m_Createur;
        private DateTime m_DateModification;
        private bool m_LettrageEnSaisie;
        private DateTime m_DateCreation;
        private string m_UtilisateurCreateur;
        private bool m_EstProtege;
        private string m_LibellePerso;
        #endregion

        #region Propriétés
        /// <summary>
        /// Code du journal.
        /// </summary>
        [DataMember(Order = 0)]
        public string CodeJournal
        {
            get { return m_CodeJournal; }
            set
            {
                // Static string.Equals compares ordinally and case-sensitively and treats two
                // nulls as equal. Assigning null over null raises nothing, while assigning null
                // over an empty string, or "ab" over "AB", stores the value and raises the event.
                if (string.Equals(m_CodeJournal, value))
                    return;
                m_CodeJournal = value;
                // The argument object comes from ProprieteJournal, so the property name that
                // listeners receive is whatever that object carries, not something this setter
                // computes.
                RaisePropertyChangedEvent(ProprieteJournal.CodeJournal);
            }
        }

        /// <summary>
        /// Intitulé du journal.
        /// </summary>
        [DataMember(Order = 1)]
        public string Intitule
        {
            get { return m_Intitule; }
            set
            {
                if (string.Equals(m_Intitule, value))
                    return;
                m_Intitule = value;
                RaisePropertyChangedEvent(ProprieteJournal.Intitule);
            }
        }

        /// <summary>
        /// Jeton indiquant le type du journal.
        /// </summary>
        [DataMember(Order = 2)]
        public TypeJournal TypeJournal
        {
            get { return m_TypeJournal; }
            set
            {
                // The early return relies on the == operator of TypeJournal, so any assignment
                // that == judges equal, such as the same value twice, is neither stored again nor
                // announced.
                if (m_TypeJournal == value)
                    return;
                m_TypeJournal = value;
                RaisePropertyChangedEvent(ProprieteJournal.TypeJournal);
            }
        }

        /// <summary>
        /// Type de numérotation de pièce du journal.
        /// </summary>
        [DataMember(Order = 3)]
        public TypeNumerotationPieceJournal TypeNumerotationPiece
        {
            get { return m_TypeNumerotationPiece; }
            set
            {
                if (m_TypeNumerotationPiece == value)
                    return;
                m_TypeNumerotationPiece = value;
                RaisePropertyChangedEvent(ProprieteJournal.TypeNumerotationPiece);
            }
        }

        /// <summary>
        /// Compte général par défaut pour les écritures du journal.
        /// </summary>
        [DataMember(Order = 4)]
        public string CompteGeneral
        {
            get { return m_CompteGeneral; }
            set
            {
                if (string.Equals(m_CompteGeneral, value))
                    return;
                m_CompteGeneral = value;
                RaisePropertyChangedEvent(ProprieteJournal.CompteGeneral);
            }
        }

        /// <summary>
        /// Indique si les écritures du journal seront analytiques.
        /// </summary>
        [DataMember(Order = 5)]
        public bool EstAnalytique
        {
            get { return m_EstAnalytique; }
            set
            {
                // Flags raise an event only on a real flip: setting true twice in a row raises
                // once.
                if (m_EstAnalytique == value)
                    return;
                m_EstAnalytique = value;
                RaisePropertyChangedEvent(ProprieteJournal.EstAnalytique);
            }
        }

        /// <summary>
        /// Indique si le journal est fermé.
        /// </summary>
        [DataMember(Order = 6)]
        public bool EstEnSommeil
        {
            get { return m_EstEnSommeil; }
            set
            {
                if (m_EstEnSommeil == value)
                    return;
                m_EstEnSommeil = value;
                RaisePropertyChangedEvent(ProprieteJournal.EstEnSommeil);
            }
        }

        /// <summary>
        /// Utilisateur créateur du journal.
        /// </summary>
        [DataMember(Order = 7)]
        public string Createur
        {
            get { return m_Createur; }
            set
            {
                if (string.Equals(m_Createur, value))
                    return;
                m_Createur = value;
                RaisePropertyChangedEvent(ProprieteJournal.Createur);
            }
        }

        /// <summary>
        /// Date de modification du journal.
        /// </summary>
        [DataMember(Order = 8)]
        public DateTime DateModification
        {
            get { return m_DateModification; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind. A value with the same
                // ticks but a different Kind is treated as unchanged, so the stored Kind stays as
                // it was and no event fires.
                if (DateTime.Equals(m_DateModification, value))
                    return;
                m_DateModification = value;
                RaisePropertyChangedEvent(ProprieteJournal.DateModification);
            }
        }

        /// <summary>
        /// Indique si le lettrage en saisie est permis dans le journal.
        /// </summary>
        [DataMember(Order = 9)]
        public bool LettrageEnSaisie
        {
            get { return m_LettrageEnSaisie; }
            set
            {
                if (m_LettrageEnSaisie == value)
                    return;
                m_LettrageEnSaisie = value;
                RaisePropertyChangedEvent(ProprieteJournal.LettrageEnSaisie);
            }
        }

        /// <summary>
        /// Date de création du journal.
        /// </summary>
        [DataMember(Order = 10)]
        public DateTime DateCreation
        {
            get { return m_DateCreation; }
            set
            {
                // This setter uses the same tick-only comparison as DateModification, so a change
                // of Kind alone is not stored.
                if (DateTime.Equals(m_DateCreation, value))
                    return;
                m_DateCreation = value;
                RaisePropertyChangedEvent(ProprieteJournal.DateCreation);
            }
        }

        /// <summary>
        /// Utilisateur ayant créé le journal.
        /// </summary>
        [DataMember(Order = 11)]
        public string UtilisateurCreateur
        {
            get { return m_UtilisateurCreateur; }
            set
            {
                if (string.Equals(m_UtilisateurCreateur, value))
                    return;
                m_UtilisateurCreateur = value;
                RaisePropertyChangedEvent(ProprieteJournal.UtilisateurCreateur);
            }
        }

        /// <summary>
        /// Indique si le journal est protégé.
        /// </summary>
        [DataMember(Order = 12)]
        public bool EstProtege
        {
            get { return m_EstProtege; }
            set
            {
                if (m_EstProtege == value)
                    return;
                m_EstProtege = value;
                RaisePropertyChangedEvent(ProprieteJournal.EstProtege);
            }
        }

        /// <summary>
        /// Libellé informatique du journal.
        /// </summary>
        [DataMember(Order = 13)]
        public string LibellePerso
        {
            get { return m_LibellePerso; }
            set
            {
                if (string.Equals(m_LibellePerso, value))
                    return;
                m_LibellePerso = value;
                RaisePropertyChangedEvent(ProprieteJournal.LibellePerso);
            }
        }
        #endregion

        #region Evénements
        /// <summary>
        /// Evenement indiquant que la valeur d'une propriété a changé.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Constructeurs
        /// <summary>
        /// Instancie un journal.
        /// </summary>
        public Journal()
        {
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Déclenche l'évènement de changement de propriété.
        /// </summary>
        /// <param name="eventArgs">Argument de l'événement.</param>
        protected void RaisePropertyChangedEvent(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local before the null check means a subscriber removed on
            // another thread between the check and the call cannot turn the call into a
            // NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            // With no subscribers, for example right after construction, the change is silently
            // dropped. Handlers run synchronously on the thread that called the setter, in
            // subscription order, after the field already holds the new value.
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion
    }
}
