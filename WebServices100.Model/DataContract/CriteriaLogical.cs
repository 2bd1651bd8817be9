/*
 * Combines several Criteria under one LogicalOperator and keeps every operand in one list that
 * three views share. Operand1 and Operand2 read and write slots 0 and 1, and OperandCollection
 * exposes or replaces the whole list. The two-operand constructor goes through the collection
 * constructor, so both paths start from a list built by ToList. Each setter returns early when the
 * value is unchanged. Otherwise it raises one notification through NotifyOfPropertyChange, naming
 * only the property that was set and not the other views of the same list.
 */
namespace WebServices100.Model.DataContract
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Contrainte logique.
    /// </summary>
    [DataContract(Namespace = "http://www.editeur.example/WebServices100")]
    public sealed class CriteriaLogical : Criteria
    {
        #region fields
        /// <summary>
        /// Backing store for every operand view. While it is null, Operand1, Operand2 and
        /// OperandCollection all read as null until a setter creates it.
        /// </summary>
        private List<Criteria> _operandList;
        private LogicalOperator _operator;
        #endregion

        #region constructeurs
        /// <summary>
        /// Initializes a new instance of the <see cref="CriteriaLogical" /> class avec les arguments utilisés pour le constructeur.
        /// </summary>
        /// <param name="operand1">Premier operand.</param>
        /// <param name="logicalOperator">Opérator logiquel.</param>
        /// <param name="operand2">Deuxieme operand</param>
        public CriteriaLogical(Criteria operand1, LogicalOperator logicalOperator, Criteria operand2) : this(logicalOperator, new Criteria[] { operand1, operand2 })
        {
            this.Operand1 = operand1;
            this.Operand2 = operand2;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CriteriaLogical" /> class avec les arguments utilisés pour le constructeur.
        /// </summary>
        /// <param name="logicalOperator">Logical operator.</param>
        /// <param name="operandCollection">The operand collection.</param>
        public CriteriaLogical(LogicalOperator logicalOperator, IEnumerable<Criteria> operandCollection)
        {
            this.Operator = logicalOperator;
            this.OperandCollection = operandCollection;
        }
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets the operand1.
        /// </summary>
        /// <value>Operand1.</value>
        [DataMember(Order = 0)]
        public Criteria Operand1
        {
            get
            {
                return (this._operandList != null && this._operandList.Count >= 1) ? this._operandList[0] : null;
            }

            set
            {
                // object.Equals treats two nulls as equal, so assigning null to a missing first
                // operand does nothing and creates no list.
                if (object.Equals(this.Operand1, value))
                {
                    return;
                }

                if (this._operandList == null)
                {
                    this._operandList = new List<Criteria>();
                }

                // Pads with null so that index 0 exists before the assignment. On a longer list
                // the other entries are left as they are.
                while (this._operandList.Count < 1)
                {
                    this._operandList.Add(null);
                }
                
                this._operandList[0] = value;
                this.NotifyOfPropertyChange(CriteriaLogical.EventArgsCache.Operand1);
            }
        }

        /// <summary>
        /// Gets or sets the operand2.
        /// </summary>
        /// <value>Operand2.</value>
        [DataMember(Order = 1)]
        public Criteria Operand2
        {
            get
            {
                return (this._operandList != null && this._operandList.Count >= 2) ? this._operandList[1] : null;
            }

            set
            {
                if (object.Equals(this.Operand2, value))
                {
                    return;
                }

                if (this._operandList == null)
                {
                    this._operandList = new List<Criteria>();
                }

                // Pads up to two entries. With no list, setting Operand2 to x yields [null, x],
                // after which Operand1 still reads null. On a list of three, only index 1 changes.
                while (this._operandList.Count < 2)
                {
                    this._operandList.Add(null);
                }
                
                this._operandList[1] = value;
                this.NotifyOfPropertyChange(CriteriaLogical.EventArgsCache.Operand2);
            }
        }

        /// <summary>
        /// Gets or sets the operator.
        /// </summary>
        /// <value>Opérator logiquel.</value>
        [DataMember(Order = 2)]
        public LogicalOperator Operator
        {
            get
            {
                return this._operator;
            }

            set
            {
                if (this._operator == value)
                {
                    return;
                }

                this._operator = value;
                this.NotifyOfPropertyChange(CriteriaLogical.EventArgsCache.Operator);
            }
        }

        /// <summary>
        /// Gets or sets the list of operands.
        /// </summary>
        /// <value>Liste d'operands.</value>
        [DataMember(Order = 3)]
        public IEnumerable<Criteria> OperandCollection
        {
            // With a data contract serializer, members are set in Order. Operand1 and Operand2
            // build the list first, and OperandCollection, which comes last, then replaces it.
            get
            {
                // Returns the stored list itself rather than a copy, so edits made by casting it
                // back to a list bypass the setters and raise no notification.
                return this._operandList;
            }

            set
            {
                // List does not override Equals, so this is a reference check. Only handing back
                // the same instance is skipped; any other sequence replaces the list, even one
                // with identical items.
                if (object.Equals(this.OperandCollection, value))
                {
                    return;
                }

                if (value == null)
                {
                    this._operandList = null;
                }
                else
                {
                    // ToList enumerates and copies the sequence here, so later changes to the
                    // caller's collection do not reach this criterion.
                    this._operandList = value.ToList();
                }

                this.NotifyOfPropertyChange(CriteriaLogical.EventArgsCache.OperandCollection);
            }
        }
        #endregion

        #region EventArgCache
        /// <summary>
        /// Holds one shared PropertyChangedEventArgs per property, so a notification allocates
        /// nothing. Each string must match its property name exactly for listeners that filter by
        /// name.
        /// </summary>
        private static class EventArgsCache
        {
            internal static readonly System.ComponentModel.PropertyChangedEventArgs Operand1 = new System.ComponentModel.PropertyChangedEventArgs("Operand1");
            internal static readonly System.ComponentModel.PropertyChangedEventArgs Operand2 = new System.ComponentModel.PropertyChangedEventArgs("Operand2");
            internal static readonly System.ComponentModel.PropertyChangedEventArgs Operator = new System.ComponentModel.PropertyChangedEventArgs("Operator");
            internal static readonly System.ComponentModel.PropertyChangedEventArgs OperandCollection = new System.ComponentModel.PropertyChangedEventArgs("OperandCollection");
        }
        #endregion
    }
}
