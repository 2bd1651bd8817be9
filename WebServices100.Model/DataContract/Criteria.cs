using WebServices100.Model.Enumeration;

namespace WebServices100.Model.DataContract
{
    /// <summary>
    /// Base of the filter tree. The listed subtypes let a member declared as Criteria carry a
    /// logical, in or comparison node through serialization.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.veldevo.lu/WebServices100")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CriteriaLogical))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CriteriaIn))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CriteriaComparison))]
    public abstract class Criteria : object, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Handlers stay local to the instance and are dropped on serialization.
        /// </summary>
        [System.NonSerialized()]
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler;

        public Criteria()
        {
        }

        /// <summary>
        /// Lock-free subscription shared by all criteria nodes. Each attempt swaps in a new
        /// combined delegate only if the list is unchanged since it was read, and retries
        /// otherwise.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEventHandler;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEventHandler, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEventHandler;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEventHandler, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
        }

        /// <summary>
        /// Subclasses call this from their setters. The handler is read once so that a concurrent
        /// removal cannot null it between the check and the call.
        /// </summary>
        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEventHandler;
            if ((handler != null))
            {
                handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Name used by CriteriaIn and CriteriaLogical; same as RaisePropertyChanged.
        /// </summary>
        protected void NotifyOfPropertyChange(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            this.RaisePropertyChanged(eventArgs);
        }
    }
}
