using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WebServices100.Model.DataContract
{
    /// <summary>
    /// Représente une structure de données représentant une période.
    /// </summary>
    [DataContract(Namespace = "http://www.editeur.example/WebServices100")]
    public class Periode : INotifyPropertyChanged
    {
        #region Champs
        /// <summary>
        /// Nothing enforces Debut before or equal to Fin; either date may be set on its own and the
        /// pair may be inverted.
        /// </summary>
        private DateTime m_Debut;
        private DateTime m_Fin;
        private bool m_EstCloturee;        
        #endregion

        #region Propriétés
        /// <summary>
        /// Date de début de la période.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime Debut
        {
            get { return m_Debut; }
            set 
            {
                // DateTime.Equals compares ticks and ignores Kind, so changing only the Kind of
                // Debut raises no event.
                if (DateTime.Equals(m_Debut, value))
                    return;
                m_Debut = value;
                RaisePropertyChangedEvent(ProprietePeriode.Debut);
            }
        }

        /// <summary>
        /// Date de fin de la période.
        /// </summary>
        [DataMember(Order = 1)]
        public DateTime Fin
        {
            get { return m_Fin; }
            set 
            {
                if (DateTime.Equals(m_Fin, value))
                    return;
                m_Fin = value;
                RaisePropertyChangedEvent(ProprietePeriode.Fin);
            }
        }

        /// <summary>
        /// Indique si la période est clôturée.
        /// </summary>
        [DataMember(Order = 2)]
        public bool EstCloturee
        {
            get { return m_EstCloturee; }
            set 
            {
                if (m_EstCloturee == value)
                    return;
                m_EstCloturee = value;
                RaisePropertyChangedEvent(ProprietePeriode.EstCloturee);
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
        /// Instancie une période.
        /// </summary>
        public Periode()
        {
        }

        /// <summary>
        /// Instancie une période.
        /// </summary>
        /// <param name="debut">Date de début de la période.</param>
        /// <param name="fin">Date de fin de la période.</param>
        /// <param name="estCloturee">Indique si la période est clôturée.</param>
        public Periode(DateTime debut, DateTime fin, bool estCloturee)
        {
            // Setting Debut before Fin means no check on their order could be made here; assigning
            // through setters keeps the equality rule of each property.
            Debut = debut;
            Fin = fin;
            EstCloturee = estCloturee;
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Déclenche l'évènement de changement de propriété.
        /// </summary>
        /// <param name="eventArgs">Argument de l'événement.</param>
        protected void RaisePropertyChangedEvent(PropertyChangedEventArgs eventArgs)
        {
            // Copying the handler keeps the call from failing if the last subscriber leaves
            // between the test and the call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion        
    }
}
