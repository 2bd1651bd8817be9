/*
 * A document line with five decimal members, Quantite, PoidsBrut, PoidsNet, MontantHT and
 * MontantTTC, serialized in orders 14 to 18. Each setter returns early when Decimal.Equals finds
 * the new value equal to the stored one. Otherwise it stores the value and calls
 * RaisePropertyChanged with the key from LigneTotal.Properties. Nothing here sums values from
 * other lines; every value is whatever was assigned.
 */
namespace WebServices100.Model.DataContract
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "http://www.vendor.example/WebServices100")]
    public partial class LigneTotal : LigneDocument
    {
        decimal _quantite;
        decimal _poidsBrut;
        decimal _poidsNet;
        decimal _montantHT;
        decimal _montantTTC;

        [DataMember(Order = 14)]
        public decimal Quantite
        {
            get { return _quantite; }
            set
            {
                // Decimal.Equals ignores scale, so replacing 10m with 10.00m is skipped and the
                // stored 10m keeps its scale. The field starts at 0m, so assigning 0 to a new
                // instance raises nothing.
                if (Decimal.Equals(_quantite, value)) return;
                _quantite = value;
                this.RaisePropertyChanged(LigneTotal.Properties.Quantite);
            }
        }

        [DataMember(Order = 15)]
        public decimal PoidsBrut
        {
            get { return _poidsBrut; }
            set
            {
                if (Decimal.Equals(_poidsBrut, value)) return;
                _poidsBrut = value;
                this.RaisePropertyChanged(LigneTotal.Properties.PoidsBrut);
            }
        }

        [DataMember(Order = 16)]
        public decimal PoidsNet
        {
            get { return _poidsNet; }
            set
            {
                if (Decimal.Equals(_poidsNet, value)) return;
                _poidsNet = value;
                this.RaisePropertyChanged(LigneTotal.Properties.PoidsNet);
            }
        }

        [DataMember(Order = 17)]
        public decimal MontantHT
        {
            get { return _montantHT; }
            set
            {
                if (Decimal.Equals(_montantHT, value)) return;
                _montantHT = value;
                this.RaisePropertyChanged(LigneTotal.Properties.MontantHT);
            }
        }

        [DataMember(Order = 18)]
        public decimal MontantTTC
        {
            get { return _montantTTC; }
            set
            {
                if (Decimal.Equals(_montantTTC, value)) return;
                _montantTTC = value;
                this.RaisePropertyChanged(LigneTotal.Properties.MontantTTC);
            }
        }

        /// <summary>
        /// DataContractSerializer skips constructors, so only lines built directly in code run
        /// base() or base(typeDocument).
        /// </summary>
        public LigneTotal() : base() { }
        public LigneTotal(TypeDocument typeDocument) : base(typeDocument) { }
    }
}
