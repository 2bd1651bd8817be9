using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WebServices100.Model.DataContract
{
    /// <summary>
    /// Représente une structure de données représentant un plan analytique.
    /// </summary>
    [DataContract(Namespace = "http://www.editeur.example/WebServices100")]
    public class PlanAnalytique : INotifyPropertyChanged
    {
        #region Champs
        /// <summary>
        /// Id is limited to the short range, -32768 to 32767.
        /// </summary>
        private short m_Id;
        private string m_Intitule;
        private bool m_EstObligatoire;
        #endregion

        #region Propriétés
        /// <summary>
        /// Identifiant du plan analytique.
        /// </summary>
        [DataMember(Order = 0)]
        public short Id
        {
            get { return m_Id; }
            set 
            {
                // Setting the same Id again returns before any event is raised.
                if (m_Id == value)
                    return;
                m_Id = value;
                RaisePropertyChangedEvent(ProprietePlanAnalytique.Id);
            }
        }

        /// <summary>
        /// Intitulé du plan analytique.
        /// </summary>
        [DataMember(Order = 1)]
        public string Intitule
        {
            get { return m_Intitule; }
            set 
            {
                // Ordinal, case-sensitive comparison, and null compared with null counts as equal,
                // so no event fires.
                if (string.Equals(m_Intitule, value))
                    return;
                m_Intitule = value;
                RaisePropertyChangedEvent(ProprietePlanAnalytique.Intitule);
            }
        }

        /// <summary>
        /// Indique si l'imputation au plan analytique est obligatoire.
        /// </summary>
        [DataMember(Order = 2)]
        public bool EstObligatoire
        {
            get { return m_EstObligatoire; }
            set 
            {
                if (m_EstObligatoire == value)
                    return;
                m_EstObligatoire = value;
                RaisePropertyChangedEvent(ProprietePlanAnalytique.EstObligatoire);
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
        /// Instancie un plan analytique.
        /// </summary>
        public PlanAnalytique()
        {
        }

        /// <summary>
        /// Instancie un plan analytique.
        /// </summary>
        /// <param name="id">Identifiant plan analytique.</param>
        /// <param name="intitule">Intitulé du plan analytique.</param>
        /// <param name="estObligatoire">Indique si l'imputation au plan analytique est obligatoire.</param>
        public PlanAnalytique(short id, string intitule, bool estObligatoire)
        {
            // The setters are used so the constructor follows the same write path as later
            // updates; no handler is attached yet, so nothing is notified.
            Id = id;
            Intitule = intitule;
            EstObligatoire = estObligatoire;
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Déclenche l'évènement de changement de propriété.
        /// </summary>
        /// <param name="eventArgs">Argument de l'événement.</param>
        protected void RaisePropertyChangedEvent(PropertyChangedEventArgs eventArgs)
        {
            // Reading the event into a local avoids a null call if a subscriber is removed
            // concurrently.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion
    }
}
