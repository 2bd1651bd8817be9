/*
 * Backs the change notifications of LigneArticle. A protected RaisePropertyChanged hands a
 * prebuilt PropertyChangedEventArgs to the base OnPropertyChanged, and the nested Properties class
 * holds one such object for each notifying property. Setters pick a field from Properties instead
 * of building new args, so a notification allocates nothing. A PropertyChangedEventArgs holds
 * nothing but a property name, so listeners learn which member changed and must read its new value
 * from the line itself.
 */
namespace WebServices100.Model.DataContract
{
    using System.ComponentModel;

    public partial class LigneArticle
    {
        /// <summary>
        /// Raises PropertyChanged through LigneDocument.OnPropertyChanged; the property setters
        /// of this class call it with one of the Properties instances.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The args are passed on unchanged, so the PropertyName a listener sees is exactly the
            // string stored in the chosen Properties field. Passing the wrong field here would
            // report a different property than the one that was set.
            this.OnPropertyChanged(eventArgs);
        }

        /// <summary>
        /// One shared PropertyChangedEventArgs per property, named after it.
        /// </summary>
        internal static class Properties
        {
            /// <summary>
            /// Static readonly fields are built once, before the class is first used, and are then
            /// shared by every LigneArticle. Sharing works because PropertyName has no setter. The
            /// compiler does not tie the string to the property, so renaming a property leaves its
            /// old name here until the literal is changed as well.
            /// </summary>
            internal static readonly PropertyChangedEventArgs RefArticle = new PropertyChangedEventArgs("RefArticle");
            internal static readonly PropertyChangedEventArgs IdGamme1 = new PropertyChangedEventArgs("IdGamme1");
            internal static readonly PropertyChangedEventArgs IdGamme2 = new PropertyChangedEventArgs("IdGamme2");
            internal static readonly PropertyChangedEventArgs DateLivraison = new PropertyChangedEventArgs("DateLivraison");
            /// <summary>
            /// Each price member has its own object. A listener bound to one of them is told of a
            /// change only when that exact field is the one raised.
            /// </summary>
            internal static readonly PropertyChangedEventArgs PrixUnitaire = new PropertyChangedEventArgs("PrixUnitaire");
            internal static readonly PropertyChangedEventArgs PrixUnitaireBC = new PropertyChangedEventArgs("PrixUnitaireBC");
            internal static readonly PropertyChangedEventArgs PrixRevientUnitaire = new PropertyChangedEventArgs("PrixRevientUnitaire");
            internal static readonly PropertyChangedEventArgs PrixUnitaireTTC = new PropertyChangedEventArgs("PrixUnitaireTTC");
            internal static readonly PropertyChangedEventArgs PrixUnitaireDevise = new PropertyChangedEventArgs("PrixUnitaireDevise");
            internal static readonly PropertyChangedEventArgs MontantHT = new PropertyChangedEventArgs("MontantHT");
            internal static readonly PropertyChangedEventArgs MontantTTC = new PropertyChangedEventArgs("MontantTTC");
            internal static readonly PropertyChangedEventArgs CMUP = new PropertyChangedEventArgs("CMUP");
            /// <summary>
            /// The four quantity entries differ only by suffix. Passing QuantiteBL from a
            /// QuantiteBC setter would compile without error and would report the wrong member to
            /// every listener.
            /// </summary>
            internal static readonly PropertyChangedEventArgs Quantite = new PropertyChangedEventArgs("Quantite");
            internal static readonly PropertyChangedEventArgs QuantiteBC = new PropertyChangedEventArgs("QuantiteBC");
            internal static readonly PropertyChangedEventArgs QuantiteBL = new PropertyChangedEventArgs("QuantiteBL");
            internal static readonly PropertyChangedEventArgs QuantitePL = new PropertyChangedEventArgs("QuantitePL");
            internal static readonly PropertyChangedEventArgs PoidsNet = new PropertyChangedEventArgs("PoidsNet");
            internal static readonly PropertyChangedEventArgs PoidsBrut = new PropertyChangedEventArgs("PoidsBrut");
            /// <summary>
            /// Conditionnement and QuantiteConditionnement are distinct names, so each one needs
            /// its own notification when both change.
            /// </summary>
            internal static readonly PropertyChangedEventArgs Conditionnement = new PropertyChangedEventArgs("Conditionnement");
            internal static readonly PropertyChangedEventArgs QuantiteConditionnement = new PropertyChangedEventArgs("QuantiteConditionnement");
            internal static readonly PropertyChangedEventArgs RefFournisseur = new PropertyChangedEventArgs("RefFournisseur");
            internal static readonly PropertyChangedEventArgs RefClient = new PropertyChangedEventArgs("RefClient");
            internal static readonly PropertyChangedEventArgs Reference = new PropertyChangedEventArgs("Reference");
            internal static readonly PropertyChangedEventArgs RefArticleCompose = new PropertyChangedEventArgs("RefArticleCompose");
            internal static readonly PropertyChangedEventArgs SectionAnalytique = new PropertyChangedEventArgs("SectionAnalytique");
            internal static readonly PropertyChangedEventArgs EstValorise = new PropertyChangedEventArgs("EstValorise");
            internal static readonly PropertyChangedEventArgs EstNomenclature = new PropertyChangedEventArgs("EstNomenclature");
            internal static readonly PropertyChangedEventArgs LigneTTC = new PropertyChangedEventArgs("LigneTTC");
            internal static readonly PropertyChangedEventArgs IdDepot = new PropertyChangedEventArgs("IdDepot");
            internal static readonly PropertyChangedEventArgs IdCollaborateur = new PropertyChangedEventArgs("IdCollaborateur");
            /// <summary>
            /// Discounts come as three numbered RemiseType/RemiseValeur pairs and taxes as three
            /// CodeTaxe/Taux pairs. The digit in each field name and in its string must match the
            /// property's index, from 1 to 3.
            /// </summary>
            internal static readonly PropertyChangedEventArgs RemiseType1 = new PropertyChangedEventArgs("RemiseType1");
            internal static readonly PropertyChangedEventArgs RemiseValeur1 = new PropertyChangedEventArgs("RemiseValeur1");
            internal static readonly PropertyChangedEventArgs RemiseType2 = new PropertyChangedEventArgs("RemiseType2");
            internal static readonly PropertyChangedEventArgs RemiseValeur2 = new PropertyChangedEventArgs("RemiseValeur2");
            internal static readonly PropertyChangedEventArgs RemiseType3 = new PropertyChangedEventArgs("RemiseType3");
            internal static readonly PropertyChangedEventArgs RemiseValeur3 = new PropertyChangedEventArgs("RemiseValeur3");
            internal static readonly PropertyChangedEventArgs CodeTaxe1 = new PropertyChangedEventArgs("CodeTaxe1");
            internal static readonly PropertyChangedEventArgs CodeTaxe2 = new PropertyChangedEventArgs("CodeTaxe2");
            internal static readonly PropertyChangedEventArgs CodeTaxe3 = new PropertyChangedEventArgs("CodeTaxe3");
            internal static readonly PropertyChangedEventArgs Taux1 = new PropertyChangedEventArgs("Taux1");
            internal static readonly PropertyChangedEventArgs Taux2 = new PropertyChangedEventArgs("Taux2");
            internal static readonly PropertyChangedEventArgs Taux3 = new PropertyChangedEventArgs("Taux3");
            internal static readonly PropertyChangedEventArgs IdEmplacement = new PropertyChangedEventArgs("IdEmplacement");
            internal static readonly PropertyChangedEventArgs TexteSupplementaire = new PropertyChangedEventArgs("TexteSupplementaire");
            internal static readonly PropertyChangedEventArgs NumLotSerie = new PropertyChangedEventArgs("NumLotSerie");
            internal static readonly PropertyChangedEventArgs ComplementLotSerie = new PropertyChangedEventArgs("ComplementLotSerie");
            internal static readonly PropertyChangedEventArgs DatePeremption = new PropertyChangedEventArgs("DatePeremption");
            internal static readonly PropertyChangedEventArgs DateFabrication = new PropertyChangedEventArgs("DateFabrication");
            internal static readonly PropertyChangedEventArgs FacturationPoids = new PropertyChangedEventArgs("FacturationPoids");
            /// <summary>
            /// AdditionalParams is the last entry. A LigneArticle property added later that should
            /// notify needs its own field here, because RaisePropertyChanged only accepts a ready
            /// args object.
            /// </summary>
            internal static readonly PropertyChangedEventArgs AdditionalParams = new PropertyChangedEventArgs("AdditionalParams");
        }
    }
}
