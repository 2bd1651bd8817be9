namespace WebServices100.Model.DataContract
{
    using System.ComponentModel;

    public partial class LigneTotal
    {
        /// <summary>
        /// Raises PropertyChanged through LigneDocument.OnPropertyChanged; the property setters
        /// of this class call it with one of the Properties instances.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.OnPropertyChanged(eventArgs);
        }

        /// <summary>
        /// One shared PropertyChangedEventArgs per property, named after it.
        /// </summary>
        internal static class Properties
        {
            internal static readonly PropertyChangedEventArgs Quantite = new PropertyChangedEventArgs("Quantite");
            internal static readonly PropertyChangedEventArgs PoidsBrut = new PropertyChangedEventArgs("PoidsBrut");
            internal static readonly PropertyChangedEventArgs PoidsNet = new PropertyChangedEventArgs("PoidsNet");
            internal static readonly PropertyChangedEventArgs MontantHT = new PropertyChangedEventArgs("MontantHT");
            internal static readonly PropertyChangedEventArgs MontantTTC = new PropertyChangedEventArgs("MontantTTC");
        }
    }
}
