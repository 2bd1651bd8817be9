/*
 * Translates query objects and payment conditions between the service data contract and the Sage
 * data model. Search criteria and sort orders go from contract to Sage. Services such as the tax
 * and revision-register services pass them, with paging values, to Sage managers. Payment
 * conditions go from contract to Sage, and document payment conditions go from Sage to contract.
 * One shared instance is created on first use under a lock.
 */
using System;
using System.Collections.Generic;
using Omu.ValueInjecter;
using Veldevo.SageFramework.DataModel;
using WebServices100.Model.DataContract;

namespace WebServices100.Core.Mappers
{
    public class CommonMapper
    {
        #region Constructeur

        /// <summary>
        /// Null until Instance is first read. It then holds the mapper every caller receives.
        /// </summary>
        private static CommonMapper instance = null;
        private static readonly object padlock = new object();

        #endregion

        #region Accessors 

        public static CommonMapper Instance
        {
            get
            {
                // The outer test skips the lock after creation. The inner test, under the lock,
                // stops a waiting thread from creating a second mapper.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new CommonMapper();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        #region Mapper Entité

        /// <summary>
        /// Retourne un criteria de sage à partir d'un criteria DataContract.
        /// </summary>
        /// <param name="objet">Le criteria à modifier.</param>
        /// <returns>Retourne un criteria de sage à partir d'un criteria DataContract.</returns>
        public Veldevo.SageFramework.DataModel.Criteria Map(WebServices100.Model.DataContract.Criteria objet)
        {
            // A null criteria maps to null, so the default null filter of the services' GetList
            // reaches the Sage manager as null.
            if (objet == null)
            {
                return null;
            }

            // Dispatches on the concrete criteria type. A type matching none of the three branches
            // falls through to the final null.
            if (objet is WebServices100.Model.DataContract.CriteriaComparison)
            {
                var criteriaComparison = objet as WebServices100.Model.DataContract.CriteriaComparison;
                // Enum values are replaced by their int form before the Sage comparison is built.
                // This writes back into the caller's contract object. The unboxing cast succeeds
                // only for enums whose underlying type is int. For example, an enum member with
                // value 3 becomes the int 3.
                if (criteriaComparison.Value is Enum)
                {
                    criteriaComparison.Value = (int)criteriaComparison.Value;
                }

                return new Veldevo.SageFramework.DataModel.CriteriaComparison(criteriaComparison.FieldName, criteriaComparison.Operator, criteriaComparison.Value);
            }

            if (objet is WebServices100.Model.DataContract.CriteriaIn)
            {
                var criteriaIn = objet as WebServices100.Model.DataContract.CriteriaIn;
                // The values are passed to the Sage constructor without conversion, so enum items
                // here are not turned into ints as comparison values are.
                return new Veldevo.SageFramework.DataModel.CriteriaIn(criteriaIn.FieldName, criteriaIn.IsIn, criteriaIn.Values);
            }

            if (objet is WebServices100.Model.DataContract.CriteriaLogical)
            {
                var criteriaLogical = objet as WebServices100.Model.DataContract.CriteriaLogical;
                List<Veldevo.SageFramework.DataModel.Criteria> list = new List<Veldevo.SageFramework.DataModel.Criteria>();
                // Each operand is mapped recursively, so nested logical groups of any depth are
                // rebuilt. An operand of an unhandled type adds a null entry to the operand list.
                foreach (var item in criteriaLogical.OperandCollection)
                {
                    list.Add(Map(item));
                }

                return new Veldevo.SageFramework.DataModel.CriteriaLogical(criteriaLogical.Operator, list);
            }

            // An unrecognised criteria subtype produces no filter rather than an error.
            return null;
        }

        /// <summary>
        /// Retourne une liste de order de Sage à partir d'une liste de order DataContract.
        /// </summary>
        /// <param name="list">la liste de DataContract à convertir en liste de order de Sage.</param>
        /// <returns>Retourne une liste de order de Sage à partir d'une liste de order DataContract.</returns>
        public List<Veldevo.SageFramework.DataModel.Order> Map(List<WebServices100.Model.DataContract.Order> list)
        {
            List<Veldevo.SageFramework.DataModel.Order> data = new List<Veldevo.SageFramework.DataModel.Order>();
            // A null list gives an empty order list. Entries whose FieldName is null, empty or
            // whitespace are dropped, so orders on "A", " " and "B" send only two orders to Sage.
            if (list != null)
            {
                foreach (var item in list)
                {
                    if (!string.IsNullOrWhiteSpace(item.FieldName))
                    {
                        data.Add(new Veldevo.SageFramework.DataModel.Order(item.FieldName, item.OrderType));
                    }
                }
            }

            return data;
        }

        public List<Veldevo.SageFramework.DataModel.ConditionReglement> Map(List<WebServices100.Model.DataContract.ConditionReglement> listConditionReglements)
        {
            List<Veldevo.SageFramework.DataModel.ConditionReglement> result = new List<Veldevo.SageFramework.DataModel.ConditionReglement>();
            // A null input yields an empty list. Otherwise every element is converted in order, so
            // the result matches the input in count and order.
            if (listConditionReglements != null)
            {
                listConditionReglements.ForEach(obj =>
                {
                    // ValueInjecter's shared mapper copies the properties. TypeRepartition and
                    // TypeConditionReglement are then assigned explicitly from the source.
                    var conditionReglement = Omu.ValueInjecter.Mapper.Instance.Map<Veldevo.SageFramework.DataModel.ConditionReglement>(obj);
                    conditionReglement.TypeRepartition = obj.TypeRepartition;
                    conditionReglement.TypeConditionReglement = obj.TypeConditionReglement;
                    result.Add(conditionReglement);
                });
            }

            return result;
        }

        public IList<WebServices100.Model.DataContract.ConditionReglementDocument> Map(IList<Veldevo.SageFramework.DataModel.ConditionReglementDocument> listConditionReglements)
        {
            List<WebServices100.Model.DataContract.ConditionReglementDocument> result = new List<WebServices100.Model.DataContract.ConditionReglementDocument>();
            if (listConditionReglements != null)
            {
                // Each Sage document condition is converted in input order. After the property
                // copy, the four type fields are assigned explicitly. The result is built as a
                // List and returned through the IList signature.
                foreach (Veldevo.SageFramework.DataModel.ConditionReglementDocument item in listConditionReglements)
                {
                    var conditionReglement = Omu.ValueInjecter.Mapper.Instance.Map<WebServices100.Model.DataContract.ConditionReglementDocument>(item);
                    conditionReglement.DomaineDocument = item.DomaineDocument;
                    conditionReglement.TypeDocument = item.TypeDocument;
                    conditionReglement.TypeDocumentOrigine = item.TypeDocumentOrigine;
                    conditionReglement.TypeReglement = item.TypeReglement;
                    result.Add(conditionReglement);
                }
            }

            return result;
        }

        #endregion
    }
}
