using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WebServices100.Model.DataContract
{
    /// <summary>
    /// Représente une structure de données représentant un mode de règlement.
    /// </summary>
    [DataContract(Namespace = "http://www.editeur.example/WebServices100")]
    public class ModeReglement : INotifyPropertyChanged
    {
        #region Champs
        /// <summary>
        /// Id is a short, so identifiers outside -32768 to 32767 cannot be carried by this
        /// contract.
        /// </summary>
        private short m_Id;
        private string m_Intitule;
        private string m_Code;
        #endregion

        #region Propriétés
        /// <summary>
        /// Identifiant du mode de règlement.
        /// </summary>
        [DataMember(Order = 0)]
        public short Id
        {
            get { return m_Id; }
            set 
            {
                if (m_Id == value)
                    return;
                m_Id = value;
                // Equality is tested before writing, so only real changes reach subscribers.
                RaisePropertyChangedEvent(ProprieteReglement.Id);
            }
        }

        /// <summary>
        /// Intitulé du mode de règlement.
        /// </summary>
        [DataMember(Order = 1)]
        public string Intitule
        {
            get { return m_Intitule; }
            set 
            {
                // Ordinal, case-sensitive comparison; null and empty string are different values
                // and switching between them raises the event.
                if (string.Equals(m_Intitule, value))
                    return;                
                m_Intitule = value;
                RaisePropertyChangedEvent(ProprieteReglement.Intitule);
            }
        }

        /// <summary>
        /// Code du mode de règlement.
        /// </summary>
        [DataMember(Order = 2)]
        public string Code
        {
            get { return m_Code; }
            set 
            {
                if (string.Equals(m_Code, value))
                    return;                
                m_Code = value;
                RaisePropertyChangedEvent(ProprieteReglement.Code);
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
        /// Instancie un mode de règlement.
        /// </summary>
        public ModeReglement()
        {
        }

        /// <summary>
        /// Instancie un mode de règlement.
        /// </summary>
        /// <param name="id">Identifiant du mode de règlement.</param>
        /// <param name="intitule">Intitulé du mode de règlement.</param>
        /// <param name="code">Code du mode de règlement.</param>
        public ModeReglement(short id, string intitule, string code)
        {
            // Going through the setters rather than the fields keeps one write path; no subscriber
            // can exist yet inside the constructor, so no event is seen.
            Id = id;
            Intitule = intitule;
            Code = code;
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Déclenche l'évènement de changement de propriété.
        /// </summary>
        /// <param name="eventArgs">Argument de l'événement.</param>
        protected void RaisePropertyChangedEvent(PropertyChangedEventArgs eventArgs)
        {
            // Local copy of the delegate so a concurrent unsubscribe cannot null it between the
            // test and the call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion
    }
}
