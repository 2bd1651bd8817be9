/*
 * Describes one comparison test as a serializable criterion derived from Criteria: a field name,
 * an operator, a value and a case flag. Both constructors route through the property setters, and
 * the three-argument form fixes CaseSensitive to false. Value is typed object, so the class lists
 * enum types from WebServices100.Model.Enumeration as known types, which lets
 * DataContractSerializer write and read those enums inside Value. Each setter raises
 * PropertyChanged only when the value really changes.
 */
using WebServices100.Model.Enumeration;

namespace WebServices100.Model.DataContract
{
    // Each KnownType entry adds an enum that Value may hold. An enum type outside this list that
    // is not otherwise known to the serializer makes serialization of the criterion fail.
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.veldevo.lu/WebServices100")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProvenanceDocument))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DomaineDocument))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatutDocument))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeMouvementStockDocInterne))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeJournal))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SensEcriture))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CessionCreanceEcriture))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeDocument))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeNumerotationPieceJournal))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RemiseTypeLigne))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeReportCompte))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeSuiviStock))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Civilite))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeRemise))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeTarificationFournisseur))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeFamille))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UnitePoids))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeEscompte))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LangueSage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeNomenclature))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeArticle))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ActionRisque))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeNatureCompte))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeFraisModeExpedition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeMouvement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeRepartitionReglement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AbonnementProrataLigne))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AbonnementTypeRemise))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AbonnementTypeRemiseExceptionnelle))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AbonnementCalculEcheance))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AbonnementEtatPeriodicite))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PeriodiciteLigne))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReconductionLigne))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AbonnementSourceContact))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AbonnementSourceGeneration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AbonnementDateReference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AbonnementTypePeriodicite))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeFrancoModeExpedition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AbonnementReconduction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AbonnementDureeDelaiPreavis))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AbonnementTypeDuree))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeCompte))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AbonnementTypeTiers))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ZoneEmplacement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeEmplacement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypePrix))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PrioriteDestockage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StructureCompteBancaire))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AbonnementTypeTiers))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeTauxTaxe))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeTaxe))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeTarificationQuantiteMontant))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SensTaxe))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeProvenanceTaxe))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeTiers))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModeControleEnCours))]
    public sealed class CriteriaComparison : Criteria
    {
        // Names the field to test. This class only stores the name and never checks that such a
        // field exists.
        private string fieldNameField;

        private ComparisonOperator operatorField;

        // Boxed operand whose runtime type decides both how the setter compares it and how it is
        // serialized.
        private object valueField;

        private bool caseSensitiveField;

        // Example: new CriteriaComparison("Intitule", op, "abc") chains to the four-argument
        // constructor with caseSensitive false. There is no parameterless constructor, and
        // DataContractSerializer does not need one.
        public CriteriaComparison(string fieldName, ComparisonOperator comparisonOperator, object value) : this(fieldName, comparisonOperator, value, false)
        {
        }

        public CriteriaComparison(string fieldName, ComparisonOperator comparisonOperator, object value, bool caseSensitive)
        {
            // These assignments go through the setters and so call RaisePropertyChanged, but no
            // handler can be subscribed yet, so nothing observes them.
            this.FieldName = fieldName;
            this.Operator = comparisonOperator;
            this.Value = value;
            // On a new instance the field is already false, so passing false returns early and
            // only true is actually assigned.
            this.CaseSensitive = caseSensitive;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public string FieldName
        {
            get { return this.fieldNameField; }
            set
            {
                // Ordinal test, so "Intitule" and "intitule" count as different names here
                // whatever CaseSensitive holds, because that flag is only carried as data.
                if (string.Equals(this.fieldNameField, value, System.StringComparison.Ordinal) != true)
                {
                    this.fieldNameField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.FieldName);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public ComparisonOperator Operator
        {
            get { return this.operatorField; }
            set
            {
                // Compares enum members by underlying value through Equals, so reassigning the
                // current operator raises nothing.
                if (this.operatorField.Equals(value) != true)
                {
                    this.operatorField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.Operator);
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public object Value
        {
            get { return this.valueField; }
            set
            {
                // object.Equals compares boxed values through their own Equals. An int 5 replacing
                // an int 5 returns early, but 5L replacing an int 5 counts as a change because
                // Int32 and Int64 values never compare equal this way. Null replacing null does
                // nothing.
                if (object.Equals(this.valueField, value) != true)
                {
                    this.valueField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.Value);
                }
            }
        }

        // Order 4 is the highest Order in this class, so CaseSensitive is written after Value as
        // the last element.
        [System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public bool CaseSensitive
        {
            get { return this.caseSensitiveField; }
            set
            {
                // Stored and serialized only; nothing in this class applies the flag to any
                // comparison.
                if (this.caseSensitiveField.Equals(value) != true)
                {
                    this.caseSensitiveField = value;
                    this.RaisePropertyChanged(PropertyChangedEventArgsCache.CaseSensitive);
                }
            }
        }
    }
}
