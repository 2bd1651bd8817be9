/*
 * Holds one document line of the article kind as a data contract with fifty serializable values:
 * strings, integers, decimals, dates, flags and enum-typed fields. Each property keeps its value
 * in a private field. Its setter compares the incoming value with the stored one using a
 * comparison suited to the type, and returns early when they are equal. Otherwise it stores the
 * value and calls RaisePropertyChanged with the matching key from LigneArticle.Properties. No
 * setter validates, rounds or computes one value from another, so every value stays exactly as the
 * caller or serializer assigned it.
 */
namespace WebServices100.Model.DataContract
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "http://www.vendor.example/WebServices100")]
    public partial class LigneArticle : LigneDocument
    {
        /// <summary>
        /// The DataMember attributes sit on the properties rather than on these fields, so
        /// serialization reads and writes each value through its accessor. A setter's equality
        /// check and notification therefore run during deserialization as well.
        /// </summary>
        string _refArticle;
        int _idGamme1;
        int _idGamme2;
        /// <summary>
        /// DateTime fields start at default(DateTime), which is DateTime.MinValue. Assigning that
        /// same value to a fresh instance is treated as no change, so no notification is raised.
        /// </summary>
        DateTime _dateLivraison;
        /// <summary>
        /// Decimal fields start at 0m. As with the dates, assigning 0 to a new instance is skipped
        /// by the equality check in the setter.
        /// </summary>
        decimal _prixUnitaire;
        decimal _prixUnitaireBC;
        decimal _prixRevientUnitaire;
        decimal _prixUnitaireTTC;
        decimal _prixUnitaireDevise;
        decimal _montantHT;
        decimal _montantTTC;
        decimal _cmup;
        decimal _quantite;
        decimal _quantiteBC;
        decimal _quantiteBL;
        decimal _quantitePL;
        decimal _poidsNet;
        decimal _poidsBrut;
        string _conditionnement;
        decimal _quantiteConditionnement;
        string _refFournisseur;
        string _refClient;
        string _reference;
        string _refArticleCompose;
        string _sectionAnalytique;
        /// <summary>
        /// Boolean fields start false, so setting a flag to false on a new instance raises nothing.
        /// </summary>
        bool _estValorise;
        bool _estNomenclature;
        /// <summary>
        /// Holds a TypePrix value and starts at that enum's zero value until it is set.
        /// </summary>
        TypePrix _ligneTTC;
        int _idDepot;
        int _idCollaborateur;
        RemiseTypeLigne _remiseType1;
        decimal _remiseValeur1;
        RemiseTypeLigne _remiseType2;
        decimal _remiseValeur2;
        RemiseTypeLigne _remiseType3;
        decimal _remiseValeur3;
        string _codeTaxe1;
        string _codeTaxe2;
        string _codeTaxe3;
        decimal _taux1;
        decimal _taux2;
        decimal _taux3;
        int _idEmplacement;
        string _texteSupplementaire;
        string _numLotSerie;
        string _complementLotSerie;
        DateTime _datePeremption;
        DateTime _dateFabrication;
        bool _facturationPoids;
        /// <summary>
        /// The reference-typed fields, the strings and Params, start as null. Assigning null while
        /// the field is still null raises no notification.
        /// </summary>
        Params _additionalParams;

        /// <summary>
        /// Order fixes this member's position in the serialized element sequence. Orders in this
        /// class run from 14 to 63 without gaps, so inserting, removing or renumbering a member
        /// changes the serialized layout.
        /// </summary>
        [DataMember(Order = 14)]
        public string RefArticle
        {
            get { return _refArticle; }
            set
            {
                // String.Equals(string, string) is an ordinal, case-sensitive comparison that
                // treats two nulls as equal. For example, "abc" replacing "ABC" is stored and
                // notified, while null replacing null returns here.
                if (String.Equals(_refArticle, value)) return;
                _refArticle = value;
                // Each setter passes its own key from LigneArticle.Properties. A setter copied
                // without changing the key would report the change under another property's name.
                this.RaisePropertyChanged(LigneArticle.Properties.RefArticle);
            }
        }

        [DataMember(Order = 15)]
        public int IdGamme1
        {
            get { return _idGamme1; }
            set
            {
                if (_idGamme1 == value) return;
                _idGamme1 = value;
                this.RaisePropertyChanged(LigneArticle.Properties.IdGamme1);
            }
        }

        [DataMember(Order = 16)]
        public int IdGamme2
        {
            get { return _idGamme2; }
            set
            {
                if (_idGamme2 == value) return;
                _idGamme2 = value;
                this.RaisePropertyChanged(LigneArticle.Properties.IdGamme2);
            }
        }

        [DataMember(Order = 17)]
        public DateTime DateLivraison
        {
            get { return _dateLivraison; }
            set
            {
                // DateTime.Equals compares only Ticks and ignores Kind. Assigning the same tick
                // count tagged Utc instead of Local is therefore discarded, and the stored Kind
                // stays as it was.
                if (DateTime.Equals(_dateLivraison, value)) return;
                _dateLivraison = value;
                this.RaisePropertyChanged(LigneArticle.Properties.DateLivraison);
            }
        }

        [DataMember(Order = 18)]
        public decimal PrixUnitaire
        {
            get { return _prixUnitaire; }
            set
            {
                // Decimal.Equals compares numeric value and ignores scale. With 1.5m stored,
                // assigning 1.50m returns here, so the field keeps scale 1 and no notification
                // fires.
                if (Decimal.Equals(_prixUnitaire, value)) return;
                _prixUnitaire = value;
                this.RaisePropertyChanged(LigneArticle.Properties.PrixUnitaire);
            }
        }

        [DataMember(Order = 19)]
        public decimal PrixUnitaireBC
        {
            get { return _prixUnitaireBC; }
            set
            {
                if (Decimal.Equals(_prixUnitaireBC, value)) return;
                _prixUnitaireBC = value;
                this.RaisePropertyChanged(LigneArticle.Properties.PrixUnitaireBC);
            }
        }

        [DataMember(Order = 20)]
        public decimal PrixRevientUnitaire
        {
            get { return _prixRevientUnitaire; }
            set
            {
                if (Decimal.Equals(_prixRevientUnitaire, value)) return;
                _prixRevientUnitaire = value;
                this.RaisePropertyChanged(LigneArticle.Properties.PrixRevientUnitaire);
            }
        }

        [DataMember(Order = 21)]
        public decimal PrixUnitaireTTC
        {
            // Getters return the stored field directly. This value is not computed from
            // PrixUnitaire or the Taux members.
            get { return _prixUnitaireTTC; }
            set
            {
                if (Decimal.Equals(_prixUnitaireTTC, value)) return;
                _prixUnitaireTTC = value;
                this.RaisePropertyChanged(LigneArticle.Properties.PrixUnitaireTTC);
            }
        }

        [DataMember(Order = 22)]
        public decimal PrixUnitaireDevise
        {
            get { return _prixUnitaireDevise; }
            set
            {
                if (Decimal.Equals(_prixUnitaireDevise, value)) return;
                _prixUnitaireDevise = value;
                this.RaisePropertyChanged(LigneArticle.Properties.PrixUnitaireDevise);
            }
        }

        [DataMember(Order = 23)]
        public decimal MontantHT
        {
            get { return _montantHT; }
            set
            {
                if (Decimal.Equals(_montantHT, value)) return;
                _montantHT = value;
                this.RaisePropertyChanged(LigneArticle.Properties.MontantHT);
            }
        }

        [DataMember(Order = 24)]
        public decimal MontantTTC
        {
            get { return _montantTTC; }
            set
            {
                // Stored independently of MontantHT, Quantite and the Taux members. No member of
                // this class recomputes one of these when another changes.
                if (Decimal.Equals(_montantTTC, value)) return;
                _montantTTC = value;
                this.RaisePropertyChanged(LigneArticle.Properties.MontantTTC);
            }
        }

        [DataMember(Order = 25)]
        public decimal CMUP
        {
            get { return _cmup; }
            set
            {
                if (Decimal.Equals(_cmup, value)) return;
                _cmup = value;
                this.RaisePropertyChanged(LigneArticle.Properties.CMUP);
            }
        }

        [DataMember(Order = 26)]
        public decimal Quantite
        {
            get { return _quantite; }
            set
            {
                // Zero and negative quantities are accepted as given; the equality check is the
                // only guard.
                if (Decimal.Equals(_quantite, value)) return;
                _quantite = value;
                this.RaisePropertyChanged(LigneArticle.Properties.Quantite);
            }
        }

        [DataMember(Order = 27)]
        public decimal QuantiteBC
        {
            get { return _quantiteBC; }
            set
            {
                if (Decimal.Equals(_quantiteBC, value)) return;
                _quantiteBC = value;
                this.RaisePropertyChanged(LigneArticle.Properties.QuantiteBC);
            }
        }

        [DataMember(Order = 28)]
        public decimal QuantiteBL
        {
            get { return _quantiteBL; }
            set
            {
                if (Decimal.Equals(_quantiteBL, value)) return;
                _quantiteBL = value;
                this.RaisePropertyChanged(LigneArticle.Properties.QuantiteBL);
            }
        }

        [DataMember(Order = 29)]
        public decimal QuantitePL
        {
            get { return _quantitePL; }
            set
            {
                // The four quantity members are independent. Changing one never adjusts the
                // others.
                if (Decimal.Equals(_quantitePL, value)) return;
                _quantitePL = value;
                this.RaisePropertyChanged(LigneArticle.Properties.QuantitePL);
            }
        }

        [DataMember(Order = 30)]
        public decimal PoidsNet
        {
            get { return _poidsNet; }
            set
            {
                if (Decimal.Equals(_poidsNet, value)) return;
                _poidsNet = value;
                this.RaisePropertyChanged(LigneArticle.Properties.PoidsNet);
            }
        }

        [DataMember(Order = 31)]
        public decimal PoidsBrut
        {
            get { return _poidsBrut; }
            set
            {
                // The weight members are not checked against each other; PoidsBrut may be set
                // below PoidsNet.
                if (Decimal.Equals(_poidsBrut, value)) return;
                _poidsBrut = value;
                this.RaisePropertyChanged(LigneArticle.Properties.PoidsBrut);
            }
        }

        [DataMember(Order = 32)]
        public string Conditionnement
        {
            get { return _conditionnement; }
            set
            {
                if (String.Equals(_conditionnement, value)) return;
                _conditionnement = value;
                this.RaisePropertyChanged(LigneArticle.Properties.Conditionnement);
            }
        }

        [DataMember(Order = 33)]
        public decimal QuantiteConditionnement
        {
            get { return _quantiteConditionnement; }
            set
            {
                // Stored as given, with no link enforced to the Conditionnement string.
                if (Decimal.Equals(_quantiteConditionnement, value)) return;
                _quantiteConditionnement = value;
                this.RaisePropertyChanged(LigneArticle.Properties.QuantiteConditionnement);
            }
        }

        [DataMember(Order = 34)]
        public string RefFournisseur
        {
            get { return _refFournisseur; }
            set
            {
                if (String.Equals(_refFournisseur, value)) return;
                _refFournisseur = value;
                this.RaisePropertyChanged(LigneArticle.Properties.RefFournisseur);
            }
        }

        [DataMember(Order = 35)]
        public string RefClient
        {
            get { return _refClient; }
            set
            {
                if (String.Equals(_refClient, value)) return;
                _refClient = value;
                this.RaisePropertyChanged(LigneArticle.Properties.RefClient);
            }
        }

        [DataMember(Order = 36)]
        public string Reference
        {
            get { return _reference; }
            set
            {
                // Like every string member, this accepts null or empty text without checks.
                if (String.Equals(_reference, value)) return;
                _reference = value;
                this.RaisePropertyChanged(LigneArticle.Properties.Reference);
            }
        }

        [DataMember(Order = 37)]
        public string RefArticleCompose
        {
            get { return _refArticleCompose; }
            set
            {
                // Only a changed reference string is stored; an identical one, compared ordinally,
                // leaves the field and listeners untouched.
                if (String.Equals(_refArticleCompose, value)) return;
                _refArticleCompose = value;
                this.RaisePropertyChanged(LigneArticle.Properties.RefArticleCompose);
            }
        }

        [DataMember(Order = 38)]
        public string SectionAnalytique
        {
            get { return _sectionAnalytique; }
            set
            {
                if (String.Equals(_sectionAnalytique, value)) return;
                _sectionAnalytique = value;
                this.RaisePropertyChanged(LigneArticle.Properties.SectionAnalytique);
            }
        }

        [DataMember(Order = 39)]
        public bool EstValorise
        {
            get { return _estValorise; }
            set
            {
                // A bool setter raises only on an actual flip between true and false.
                if (_estValorise == value) return;
                _estValorise = value;
                this.RaisePropertyChanged(LigneArticle.Properties.EstValorise);
            }
        }

        [DataMember(Order = 40)]
        public bool EstNomenclature
        {
            get { return _estNomenclature; }
            set
            {
                if (_estNomenclature == value) return;
                _estNomenclature = value;
                this.RaisePropertyChanged(LigneArticle.Properties.EstNomenclature);
            }
        }

        [DataMember(Order = 41)]
        public TypePrix LigneTTC
        {
            get { return _ligneTTC; }
            set
            {
                // Enum values compare by their underlying integer. A number outside the named
                // members, cast into TypePrix, is stored like any other value.
                if (_ligneTTC == value) return;
                _ligneTTC = value;
                this.RaisePropertyChanged(LigneArticle.Properties.LigneTTC);
            }
        }

        [DataMember(Order = 42)]
        public int IdDepot
        {
            get { return _idDepot; }
            set
            {
                // Ids are plain ints with no range check. 0 is the default, so setting 0 on a
                // fresh instance raises nothing.
                if (_idDepot == value) return;
                _idDepot = value;
                this.RaisePropertyChanged(LigneArticle.Properties.IdDepot);
            }
        }

        [DataMember(Order = 43)]
        public int IdCollaborateur
        {
            get { return _idCollaborateur; }
            set
            {
                if (_idCollaborateur == value) return;
                _idCollaborateur = value;
                this.RaisePropertyChanged(LigneArticle.Properties.IdCollaborateur);
            }
        }

        [DataMember(Order = 44)]
        public RemiseTypeLigne RemiseType1
        {
            get { return _remiseType1; }
            set
            {
                // Each RemiseType/RemiseValeur pair is two independent properties. Changing
                // RemiseType1 leaves RemiseValeur1 as it is, and the setters never tie a type to
                // its value.
                if (_remiseType1 == value) return;
                _remiseType1 = value;
                this.RaisePropertyChanged(LigneArticle.Properties.RemiseType1);
            }
        }

        [DataMember(Order = 45)]
        public decimal RemiseValeur1
        {
            get { return _remiseValeur1; }
            set
            {
                if (Decimal.Equals(_remiseValeur1, value)) return;
                _remiseValeur1 = value;
                this.RaisePropertyChanged(LigneArticle.Properties.RemiseValeur1);
            }
        }

        [DataMember(Order = 46)]
        public RemiseTypeLigne RemiseType2
        {
            get { return _remiseType2; }
            set
            {
                if (_remiseType2 == value) return;
                _remiseType2 = value;
                this.RaisePropertyChanged(LigneArticle.Properties.RemiseType2);
            }
        }

        [DataMember(Order = 47)]
        public decimal RemiseValeur2
        {
            get { return _remiseValeur2; }
            set
            {
                if (Decimal.Equals(_remiseValeur2, value)) return;
                _remiseValeur2 = value;
                this.RaisePropertyChanged(LigneArticle.Properties.RemiseValeur2);
            }
        }

        [DataMember(Order = 48)]
        public RemiseTypeLigne RemiseType3
        {
            get { return _remiseType3; }
            set
            {
                if (_remiseType3 == value) return;
                _remiseType3 = value;
                this.RaisePropertyChanged(LigneArticle.Properties.RemiseType3);
            }
        }

        [DataMember(Order = 49)]
        public decimal RemiseValeur3
        {
            get { return _remiseValeur3; }
            set
            {
                if (Decimal.Equals(_remiseValeur3, value)) return;
                _remiseValeur3 = value;
                this.RaisePropertyChanged(LigneArticle.Properties.RemiseValeur3);
            }
        }

        [DataMember(Order = 50)]
        public string CodeTaxe1
        {
            get { return _codeTaxe1; }
            set
            {
                // The three CodeTaxe/Taux pairs follow the same pattern: each code and each rate
                // is stored and notified on its own, with no link enforced between them.
                if (String.Equals(_codeTaxe1, value)) return;
                _codeTaxe1 = value;
                this.RaisePropertyChanged(LigneArticle.Properties.CodeTaxe1);
            }
        }

        [DataMember(Order = 51)]
        public string CodeTaxe2
        {
            get { return _codeTaxe2; }
            set
            {
                if (String.Equals(_codeTaxe2, value)) return;
                _codeTaxe2 = value;
                this.RaisePropertyChanged(LigneArticle.Properties.CodeTaxe2);
            }
        }

        [DataMember(Order = 52)]
        public string CodeTaxe3
        {
            get { return _codeTaxe3; }
            set
            {
                if (String.Equals(_codeTaxe3, value)) return;
                _codeTaxe3 = value;
                this.RaisePropertyChanged(LigneArticle.Properties.CodeTaxe3);
            }
        }

        [DataMember(Order = 53)]
        public decimal Taux1
        {
            get { return _taux1; }
            set
            {
                // Rates are stored as given; nothing checks that a rate is non-negative or
                // bounded.
                if (Decimal.Equals(_taux1, value)) return;
                _taux1 = value;
                this.RaisePropertyChanged(LigneArticle.Properties.Taux1);
            }
        }

        [DataMember(Order = 54)]
        public decimal Taux2
        {
            get { return _taux2; }
            set
            {
                if (Decimal.Equals(_taux2, value)) return;
                _taux2 = value;
                this.RaisePropertyChanged(LigneArticle.Properties.Taux2);
            }
        }

        [DataMember(Order = 55)]
        public decimal Taux3
        {
            get { return _taux3; }
            set
            {
                if (Decimal.Equals(_taux3, value)) return;
                _taux3 = value;
                this.RaisePropertyChanged(LigneArticle.Properties.Taux3);
            }
        }

        [DataMember(Order = 56)]
        public int IdEmplacement
        {
            get { return _idEmplacement; }
            set
            {
                if (_idEmplacement == value) return;
                _idEmplacement = value;
                this.RaisePropertyChanged(LigneArticle.Properties.IdEmplacement);
            }
        }

        [DataMember(Order = 57)]
        public string TexteSupplementaire
        {
            get { return _texteSupplementaire; }
            set
            {
                // Free text of any length is stored unchanged.
                if (String.Equals(_texteSupplementaire, value)) return;
                _texteSupplementaire = value;
                this.RaisePropertyChanged(LigneArticle.Properties.TexteSupplementaire);
            }
        }

        [DataMember(Order = 58)]
        public string NumLotSerie
        {
            get { return _numLotSerie; }
            set
            {
                // NumLotSerie and ComplementLotSerie are independent; either may be set without
                // the other.
                if (String.Equals(_numLotSerie, value)) return;
                _numLotSerie = value;
                this.RaisePropertyChanged(LigneArticle.Properties.NumLotSerie);
            }
        }

        [DataMember(Order = 59)]
        public string ComplementLotSerie
        {
            get { return _complementLotSerie; }
            set
            {
                if (String.Equals(_complementLotSerie, value)) return;
                _complementLotSerie = value;
                this.RaisePropertyChanged(LigneArticle.Properties.ComplementLotSerie);
            }
        }

        [DataMember(Order = 60)]
        public DateTime DatePeremption
        {
            get { return _datePeremption; }
            set
            {
                // No order between DateFabrication and DatePeremption is checked, and either one
                // may be set first.
                if (DateTime.Equals(_datePeremption, value)) return;
                _datePeremption = value;
                this.RaisePropertyChanged(LigneArticle.Properties.DatePeremption);
            }
        }

        [DataMember(Order = 61)]
        public DateTime DateFabrication
        {
            get { return _dateFabrication; }
            set
            {
                if (DateTime.Equals(_dateFabrication, value)) return;
                _dateFabrication = value;
                this.RaisePropertyChanged(LigneArticle.Properties.DateFabrication);
            }
        }

        [DataMember(Order = 62)]
        public bool FacturationPoids
        {
            get { return _facturationPoids; }
            set
            {
                if (_facturationPoids == value) return;
                _facturationPoids = value;
                this.RaisePropertyChanged(LigneArticle.Properties.FacturationPoids);
            }
        }

        [DataMember(Order = 63)]
        public Params AdditionalParams
        {
            get { return _additionalParams; }
            set
            {
                // Object.Equals first checks reference identity and nulls, then calls the
                // instance's Equals. Unless Params overrides Equals, only a different instance
                // counts as a change. Changing the stored instance's contents in place never
                // reaches this setter, so it raises no notification.
                if (Object.Equals(_additionalParams, value)) return;
                _additionalParams = value;
                this.RaisePropertyChanged(LigneArticle.Properties.AdditionalParams);
            }
        }

        /// <summary>
        /// DataContractSerializer creates objects without running constructors, so neither
        /// constructor runs for deserialized lines. They serve code that builds lines directly.
        /// </summary>
        public LigneArticle() : base() { }
        /// <summary>
        /// Passes the document type to LigneDocument; this class does nothing more with it.
        /// </summary>
        public LigneArticle(TypeDocument typeDocument) : base(typeDocument) { }
    }
}
