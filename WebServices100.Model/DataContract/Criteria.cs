/*
 * Serves as the abstract base for criteria, supplying the PropertyChanged event and the helpers
 * that subclass setters call to raise it.
 */
using WebServices100.Model.Enumeration;

namespace WebServices100.Model.DataContract
{
    /// <summary>
    /// The three KnownType attributes let a member declared as Criteria carry a CriteriaLogical,
    /// CriteriaIn or CriteriaComparison through DataContractSerializer.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.veldevo.lu/WebServices100")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CriteriaLogical))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CriteriaIn))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CriteriaComparison))]
    public abstract class Criteria : object, System.ComponentModel.INotifyPropertyChanged
    {
        public Criteria()
        {
        }

        [field: System.NonSerialized()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Name used by CriteriaIn and CriteriaLogical; same as RaisePropertyChanged.
        /// </summary>
        protected void NotifyOfPropertyChange(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Forwards to RaisePropertyChanged, so both names reach the same subscribers with the
            // same argument.
            this.RaisePropertyChanged(eventArgs);
        }
    }
}
