/*
 * Defines the abstract base of a document line contract. It holds identification, the document's
 * numbers and dates, a line number, a designation, audit fields and a ListInfoLibre, all
 * serialized in a fixed Order from 0 to 17 and reporting changes through PropertyChanged. The
 * subclasses listed in KnownType can travel wherever LigneDocument is declared. TypeDocument and
 * Domaine have protected setters, so they are set by the TypeDocument constructor, by subclasses
 * or by deserialization, and the constructor derives Domaine from the type. Every setter follows
 * the same pattern: compare with the backing field, return when equal, else store and notify.
 */
namespace WebServices100.Model.DataContract
{
	using System;
	using System.Runtime.Serialization;
	using System.ComponentModel;
	
	/// <summary>
	/// KnownType lets DataContractSerializer accept these subclasses in place of the abstract type.
	/// A subclass not listed here would have to be made known to the serializer in some other way.
	/// </summary>
	[DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
	[KnownType(typeof(LigneArticle))]
	[KnownType(typeof(LigneArticleInsertNomenclature))]
	[KnownType(typeof(LigneTexte))]
	[KnownType(typeof(LigneTotal))]
	public abstract class LigneDocument : INotifyPropertyChanged
	{
		/// <summary>
		/// Order values 0 to 17 fix the element order in the serialized form, and members of
		/// derived classes are written after these.
		/// </summary>
		[DataMember(Order = 0)]
		        public int Id
		        {
		            get
		            {
		                return this.id;
		            }
		            set
		            {
		                if (this.id == value)
		                {
		                    return;
		                }
		
		                this.id = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Id)));
		            }
		        }
		
		[DataMember(Order = 1)]
		        public TypeDocument TypeDocument
		        {
		            get
		            {
		                return this.typeDocument;
		            }
		            // Protected, so code outside the class hierarchy cannot change the type after
		            // construction, while the serializer can still write it on deserialization.
		            protected set
		            {
		                if (this.typeDocument == value)
		                {
		                    return;
		                }
		
		                this.typeDocument = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.TypeDocument)));
		            }
		        }
		
		[DataMember(Order = 2)]
		        public DomaineDocument Domaine
		        {
		            get
		            {
		                return this.domaine;
		            }
		            // Protected like TypeDocument, so Domaine stays as the constructor derived it
		            // or as it was deserialized. Nothing here derives it again if a subclass later
		            // changes TypeDocument.
		            protected set
		            {
		                if (this.domaine == value)
		                {
		                    return;
		                }
		
		                this.domaine = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Domaine)));
		            }
		        }
		
		[DataMember(Order = 3)]
		        public string NumeroDocument
		        {
		            get
		            {
		                return this.numeroDocument;
		            }
		            set
		            {
		                // Ordinal comparison makes null and empty different values, so switching
		                // between them raises the event.
		                if (string.Equals(this.numeroDocument, value, StringComparison.Ordinal))
		                {
		                    return;
		                }
		
		                this.numeroDocument = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.NumeroDocument)));
		            }
		        }
		
		[DataMember(Order = 4)]
		        public string NumeroDocumentBC
		        {
		            get
		            {
		                return this.numeroDocumentBC;
		            }
		            set
		            {
		                // Each document number has its own field and event, so setting
		                // NumeroDocumentBC leaves NumeroDocument untouched.
		                if (string.Equals(this.numeroDocumentBC, value, StringComparison.Ordinal))
		                {
		                    return;
		                }
		
		                this.numeroDocumentBC = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.NumeroDocumentBC)));
		            }
		        }
		
		[DataMember(Order = 5)]
		        public string NumeroDocumentBL
		        {
		            get
		            {
		                return this.numeroDocumentBL;
		            }
		            set
		            {
		                if (string.Equals(this.numeroDocumentBL, value, StringComparison.Ordinal))
		                {
		                    return;
		                }
		
		                this.numeroDocumentBL = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.NumeroDocumentBL)));
		            }
		        }
		
		[DataMember(Order = 6)]
		        public string NumeroDocumentPL
		        {
		            get
		            {
		                return this.numeroDocumentPL;
		            }
		            set
		            {
		                if (string.Equals(this.numeroDocumentPL, value, StringComparison.Ordinal))
		                {
		                    return;
		                }
		
		                this.numeroDocumentPL = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.NumeroDocumentPL)));
		            }
		        }
		
		[DataMember(Order = 7)]
		        public DateTime Date
		        {
		            get
		            {
		                return this.date;
		            }
		            set
		            {
		                // DateTime.Equals compares ticks only, so assigning the same instant with
		                // a different Kind is ignored and the stored Kind stays as before.
		                if (DateTime.Equals(this.date, value))
		                {
		                    return;
		                }
		
		                this.date = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Date)));
		            }
		        }
		
		[DataMember(Order = 8)]
		        public DateTime DateBC
		        {
		            get
		            {
		                return this.dateBC;
		            }
		            set
		            {
		                // Every date starts at DateTime.MinValue until set, and the class does not
		                // tell an unset date apart from that value.
		                if (DateTime.Equals(this.dateBC, value))
		                {
		                    return;
		                }
		
		                this.dateBC = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DateBC)));
		            }
		        }
		
		[DataMember(Order = 9)]
		        public DateTime DateBL
		        {
		            get
		            {
		                return this.dateBL;
		            }
		            set
		            {
		                if (DateTime.Equals(this.dateBL, value))
		                {
		                    return;
		                }
		
		                this.dateBL = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DateBL)));
		            }
		        }
		
		[DataMember(Order = 10)]
		        public DateTime DatePL
		        {
		            get
		            {
		                return this.datePL;
		            }
		            set
		            {
		                if (DateTime.Equals(this.datePL, value))
		                {
		                    return;
		                }
		
		                this.datePL = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DatePL)));
		            }
		        }
		
		/// <summary>
		/// There is no range check, so zero or negative line numbers are stored and notified like
		/// any other value.
		/// </summary>
		[DataMember(Order = 11)]
		        public int NumeroLigne
		        {
		            get
		            {
		                return this.numeroLigne;
		            }
		            set
		            {
		                if (this.numeroLigne == value)
		                {
		                    return;
		                }
		
		                this.numeroLigne = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.NumeroLigne)));
		            }
		        }
		
		[DataMember(Order = 12)]
		        public string Designation
		        {
		            get
		            {
		                return this.designation;
		            }
		            set
		            {
		                if (string.Equals(this.designation, value, StringComparison.Ordinal))
		                {
		                    return;
		                }
		
		                this.designation = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Designation)));
		            }
		        }
		
		[DataMember(Order = 13)]
		        public string Createur
		        {
		            get
		            {
		                return this.createur;
		            }
		            set
		            {
		                if (string.Equals(this.createur, value, StringComparison.Ordinal))
		                {
		                    return;
		                }
		
		                this.createur = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Createur)));
		            }
		        }
		
		[DataMember(Order = 14)]
		        public DateTime DateModification
		        {
		            get
		            {
		                return this.dateModification;
		            }
		            set
		            {
		                // DateModification and DateCreation are plain settable values here.
		                // Nothing in this class stamps them automatically when other properties
		                // change.
		                if (DateTime.Equals(this.dateModification, value))
		                {
		                    return;
		                }
		
		                this.dateModification = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DateModification)));
		            }
		        }
		
		[DataMember(Order = 15)]
		        public ListInfoLibre InfosLibres
		        {
		            get
		            {
		                return this.infosLibres;
		            }
		            set
		            {
		                // object.Equals returns true for the same reference or for two nulls, and
		                // otherwise defers to ListInfoLibre's own Equals. Changes made inside the
		                // existing list do not pass through this setter and raise no event for
		                // InfosLibres.
		                if (object.Equals(this.infosLibres, value))
		                {
		                    return;
		                }
		
		                this.infosLibres = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.InfosLibres)));
		            }
		        }
		
		[DataMember(Order = 16)]
		        public DateTime DateCreation
		        {
		            get
		            {
		                return this.dateCreation;
		            }
		            set
		            {
		                if (DateTime.Equals(this.dateCreation, value))
		                {
		                    return;
		                }
		
		                this.dateCreation = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DateCreation)));
		            }
		        }
		
		[DataMember(Order = 17)]
		        public string UtilisateurCreateur
		        {
		            get
		            {
		                return this.utilisateurCreateur;
		            }
		            set
		            {
		                // Ordinal comparison, as in the other string setters, so culture settings
		                // never affect whether a change is detected.
		                if (string.Equals(this.utilisateurCreateur, value, StringComparison.Ordinal))
		                {
		                    return;
		                }
		
		                this.utilisateurCreateur = value;
		                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.UtilisateurCreateur)));
		            }
		        }
		
		/// <summary>
		/// Takes a local copy of the handler so the delegate tested for null is the one invoked,
		/// even if another thread unsubscribes in between.
		/// </summary>
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			var changed = this.PropertyChanged;
			if (changed == null)
			{
				return;
			}
			changed(this, eventArgs);
		}
		
		/// <summary>
		/// These backing fields hold the values that the setters compare against. Writing a field
		/// directly bypasses change notification.
		/// </summary>
		private int id;
		
		private TypeDocument typeDocument;
		
		private DomaineDocument domaine;
		
		private string numeroDocument;
		
		private string numeroDocumentBC;
		
		private string numeroDocumentBL;
		
		private string numeroDocumentPL;
		
		private DateTime date;
		
		private DateTime dateBC;
		
		private DateTime dateBL;
		
		private DateTime datePL;
		
		private int numeroLigne;
		
		private string designation;
		
		private string createur;
		
		private DateTime dateModification;
		
		private ListInfoLibre infosLibres;
		
		private DateTime dateCreation;
		
		private string utilisateurCreateur;
		
		/// <summary>
		/// The non-serialized field keeps subscribers out of field-based serialization, so a
		/// deserialized line starts with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// TypeDocument and Domaine keep their enum defaults here unless a subclass or the
		/// serializer sets them.
		/// </summary>
		public LigneDocument()
		{
		}
		
		/// <summary>
		/// Sets TypeDocument, then maps it to its Domaine. For example, BonDeLivraisonVente gives
		/// Vente, FactureAchat gives Achat, OrdreDeFabricationStock gives Stock and SaisieDuRealise
		/// gives DocumentInterne.
		/// </summary>
		public LigneDocument(TypeDocument typeDocument)
		{
			// TypeDocument is assigned first because the switch reads the property, not the
			// parameter.
			this.TypeDocument = typeDocument;
			// ReSharper disable once SwitchStatementMissingSomeCases
			switch (this.TypeDocument)
			{
				case TypeDocument.DevisVente:
				case TypeDocument.BonDeCommandeVente:
				case TypeDocument.PreparationDeLivraisonVente:
				case TypeDocument.BonDeLivraisonVente:
				case TypeDocument.BonDeRetourVente:
				case TypeDocument.BonAvoirVente:
				case TypeDocument.FactureVente:
				case TypeDocument.FactureComptabiliseeVente:
					// The return leaves the constructor, so code added after the switch would be
					// skipped for every mapped type.
					this.Domaine = DomaineDocument.Vente;
					return;
				case TypeDocument.PreparationDeCommandeAchat:
				case TypeDocument.BonDeCommandeAchat:
				case TypeDocument.BonDeLivraisonAchat:
				case TypeDocument.BonDeRetourAchat:
				case TypeDocument.BonAvoirAchat:
				case TypeDocument.FactureAchat:
				case TypeDocument.FactureComptabiliseeAchat:
					this.Domaine = DomaineDocument.Achat;
					return;
				case TypeDocument.MouvementEntreeStock:
				case TypeDocument.MouvementDeSortieStock:
				case TypeDocument.DepreciationDeStock:
				case TypeDocument.VirementDeDepotDepotStock:
				case TypeDocument.PreparationDeFabricationStock:
				case TypeDocument.OrdreDeFabricationStock:
				case TypeDocument.BonDeFabricationStock:
					this.Domaine = DomaineDocument.Stock;
					return;
				case TypeDocument.DocumentInterne1:
				case TypeDocument.DocumentInterne2:
				case TypeDocument.DocumentInterne3:
				case TypeDocument.DocumentInterne4:
				case TypeDocument.DocumentInterne5:
				case TypeDocument.DocumentInterne6:
				case TypeDocument.SaisieDuRealise:
					this.Domaine = DomaineDocument.DocumentInterne;
					return;
			}
		}
		
	}
}
