/*
 * Describes the layout of an account number as a serializable data contract. It holds a length and
 * an alphanumeric flag for each of the banque, guichet, numéro de compte and clé fields, plus an
 * EDI flag, a StructureCompteBancaire value and a CodePaysControleCle value, all serialized in
 * DataMember order 0 through 10. Each setter stores a value only when it differs from the current
 * one and then raises PropertyChanged with a prebuilt argument from ProprieteStructureCompte, so
 * listeners see one event per real change. No relationship between the values is checked here, and
 * the lengths are never compared with each other or with any account number.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WebServices100.Model.DataContract
{
    /// <summary>
    /// Représente une structure de données représentant la structure d'un compte.
    /// </summary>
    [DataContract(Namespace = "http://www.editeur.example/WebServices100")]
    public class StructureCompte : INotifyPropertyChanged
    {
        #region Champs
        /// <summary>
        /// A freshly built instance has every length at 0 and every flag false, and
        /// StructureCompteBancaire and CodePaysControleCle hold default(T) for their types.
        /// </summary>
        private bool m_EstEdi;
        /// <summary>
        /// Lengths are ushort, so they range from 0 to 65535 and cannot be negative. A caller
        /// converting from int must cast, and an unchecked cast of 65536 wraps to 0.
        /// </summary>
        private ushort m_LongueurChampBanque;
        /// <summary>
        /// Each length field is paired with the alphanumeric flag declared after it, but the two
        /// are set and notified independently of each other.
        /// </summary>
        private bool m_ChampBanqueAlphanumerique;
        private ushort m_LongueurChampGuichet;
        private bool m_ChampGuichetAlphanumerique;
        private ushort m_LongueurChampNumeroCompte;
        private bool m_ChampNumeroCompteAlphanumerique;
        private ushort m_LongueurChampCle;
        private bool m_ChampCleAlphanumerique;
        private StructureCompteBancaire m_StructureCompteBancaire;
        private CodePaysControleCle m_CodePaysControleCle;
        #endregion

        #region Propriétés
        /// <summary>
        /// Indique si le compte est un compte EDI.
        /// </summary>
        [DataMember(Order = 0)]
        public bool EstEdi
        {
            get { return m_EstEdi; }
            set 
            {
                if (m_EstEdi == value)
                    return;
                m_EstEdi = value;
                RaisePropertyChangedEvent(ProprieteStructureCompte.EstEdi);
            }
        }

        /// <summary>
        /// Longueur du champ banque.
        /// </summary>
        [DataMember(Order = 1)]
        public ushort LongueurChampBanque
        {
            get { return m_LongueurChampBanque; }
            set 
            {
                // ushort == compares numerically, so reassigning the same length, for example 5
                // after 5, returns here without an event.
                if (m_LongueurChampBanque == value)
                    return;
                m_LongueurChampBanque = value;
                RaisePropertyChangedEvent(ProprieteStructureCompte.LongueurChampBanque);
            }
        }

        /// <summary>
        /// Indique si le champ banque peut être alphanumérique.
        /// </summary>
        [DataMember(Order = 2)]
        public bool ChampBanqueAlphanumerique
        {
            get { return m_ChampBanqueAlphanumerique; }
            set 
            {
                if (m_ChampBanqueAlphanumerique == value)
                    return;
                m_ChampBanqueAlphanumerique = value;
                RaisePropertyChangedEvent(ProprieteStructureCompte.ChampBanqueAlphanumerique);
            }
        }

        /// <summary>
        /// Longueur du champ guichet.
        /// </summary>
        [DataMember(Order = 3)]
        public ushort LongueurChampGuichet
        {
            get { return m_LongueurChampGuichet; }
            set 
            {
                if (m_LongueurChampGuichet == value)
                    return;
                m_LongueurChampGuichet = value;
                RaisePropertyChangedEvent(ProprieteStructureCompte.LongueurChampGuichet);
            }
        }

        /// <summary>
        /// Indique si le champ guichet peut être alphanumérique.
        /// </summary>
        [DataMember(Order = 4)]
        public bool ChampGuichetAlphanumerique
        {
            get { return m_ChampGuichetAlphanumerique; }
            set 
            {
                if (m_ChampGuichetAlphanumerique == value)
                    return;
                m_ChampGuichetAlphanumerique = value;
                RaisePropertyChangedEvent(ProprieteStructureCompte.ChampGuichetAlphanumerique);
            }
        }

        /// <summary>
        /// Longueur du champ numéro de compte.
        /// </summary>
        [DataMember(Order = 5)]
        public ushort LongueurChampNumeroCompte
        {
            get { return m_LongueurChampNumeroCompte; }
            set 
            {
                if (m_LongueurChampNumeroCompte == value)
                    return;
                m_LongueurChampNumeroCompte = value;
                RaisePropertyChangedEvent(ProprieteStructureCompte.LongueurChampNumeroCompte);
            }
        }

        /// <summary>
        /// Indique si le champ numéro de compte peut être alphanumérique.
        /// </summary>
        [DataMember(Order = 6)]
        public bool ChampNumeroCompteAlphanumerique
        {
            get { return m_ChampNumeroCompteAlphanumerique; }
            set 
            {
                if (m_ChampNumeroCompteAlphanumerique == value)
                    return;
                m_ChampNumeroCompteAlphanumerique = value;
                RaisePropertyChangedEvent(ProprieteStructureCompte.ChampNumeroCompteAlphanumerique);
            }
        }

        /// <summary>
        /// Longueur du champ clé.
        /// </summary>
        [DataMember(Order = 7)]
        public ushort LongueurChampCle
        {
            get { return m_LongueurChampCle; }
            set 
            {
                if (m_LongueurChampCle == value)
                    return;
                m_LongueurChampCle = value;
                RaisePropertyChangedEvent(ProprieteStructureCompte.LongueurChampCle);
            }
        }  

        /// <summary>
        /// Indique si le champ clé peut être alphanumérique.
        /// </summary>
        [DataMember(Order = 8)]
        public bool ChampCleAlphanumerique
        {
            get { return m_ChampCleAlphanumerique; }
            set 
            {
                if (m_ChampCleAlphanumerique == value)
                    return;
                m_ChampCleAlphanumerique = value;
                RaisePropertyChangedEvent(ProprieteStructureCompte.ChampCleAlphanumerique);
            }
        }

        /// <summary>
        /// Structure du compte bancaire.
        /// </summary>
        [DataMember(Order = 9)]
        public StructureCompteBancaire StructureCompteBancaire
        {
            get { return m_StructureCompteBancaire; }
            set 
            {
                // The early return relies on the == operator of StructureCompteBancaire. Whatever
                // that operator treats as equal is neither stored nor announced.
                if (m_StructureCompteBancaire == value)
                    return;
                m_StructureCompteBancaire = value;
                RaisePropertyChangedEvent(ProprieteStructureCompte.StructureCompteBancaire);
            }
        }

        /// <summary>
        /// Code pays servant à calculer la clé de contrôle.
        /// </summary>
        [DataMember(Order = 10)]
        public CodePaysControleCle CodePaysControleCle
        {
            get { return m_CodePaysControleCle; }
            set 
            {
                // The comparison uses the == operator of CodePaysControleCle, with the same effect
                // as for StructureCompteBancaire.
                if (m_CodePaysControleCle == value)
                    return;
                m_CodePaysControleCle = value;
                // As in every setter here, the field is written before the event, so handlers that
                // read CodePaysControleCle get the new value.
                RaisePropertyChangedEvent(ProprieteStructureCompte.CodePaysControleCle);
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
        /// Instancie une structure de compte.
        /// </summary>
        public StructureCompte()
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
            // The local copy guards against a handler being removed on another thread between the
            // null test and the call.
            PropertyChangedEventHandler handler = PropertyChanged;
            // Without subscribers the notification is dropped. With several subscribers, each runs
            // synchronously on the setter's thread, and an exception from one stops the rest and
            // propagates out of the setter after the field has already changed.
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion
    }
}
