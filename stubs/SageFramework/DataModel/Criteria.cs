// Part of the accounting framework stand-in (see SageManager.cs): search criteria and orders,
// evaluated on the rows of a SageTable.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using WebServices100.Model.DataContract;

namespace Veldevo.SageFramework.DataModel
{
    public abstract class Criteria
    {
        public abstract bool IsMatch(object item);

        /// <summary>
        /// Value of the named field of a row; an unknown field is an error, as an unknown column.
        /// </summary>
        public static object GetValue(object item, string fieldName)
        {
            PropertyInfo property = item.GetType().GetProperty(fieldName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null)
            {
                throw new ArgumentException($"Le champ [{fieldName}] n'existe pas.");
            }
            return property.GetValue(item);
        }

        /// <summary>
        /// Compares a field value with a criteria value given as another type (an enum as its
        /// number, a number as text); text compares without case, as the database does.
        /// </summary>
        protected static int Compare(object field, object value)
        {
            if (field == null || value == null)
            {
                return field == null ? (value == null ? 0 : -1) : 1;
            }
            if (field is string text)
            {
                return string.Compare(text, Convert.ToString(value, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
            }
            Type type = field.GetType();
            object converted = type.IsEnum
                ? (value is string name ? Enum.Parse(type, name) : Enum.ToObject(type, value))
                : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            return Comparer<object>.Default.Compare(field, converted);
        }
    }

    public class CriteriaComparison : Criteria
    {
        public CriteriaComparison(string fieldName, ComparisonOperator @operator, object value)
        {
            this.FieldName = fieldName;
            this.Operator = @operator;
            this.Value = value;
        }

        public string FieldName { get; }
        public ComparisonOperator Operator { get; }
        public object Value { get; }

        public override bool IsMatch(object item)
        {
            object field = GetValue(item, this.FieldName);
            switch (this.Operator)
            {
                case ComparisonOperator.NotEqual: return Compare(field, this.Value) != 0;
                case ComparisonOperator.GreaterThan: return Compare(field, this.Value) > 0;
                case ComparisonOperator.GreaterThanOrEqual: return Compare(field, this.Value) >= 0;
                case ComparisonOperator.LessThan: return Compare(field, this.Value) < 0;
                case ComparisonOperator.LessThanOrEqual: return Compare(field, this.Value) <= 0;
                case ComparisonOperator.Like:
                    string pattern = "^" + Regex.Escape(Convert.ToString(this.Value, CultureInfo.InvariantCulture)).Replace("%", ".*").Replace("_", ".") + "$";
                    return field != null && Regex.IsMatch(Convert.ToString(field, CultureInfo.InvariantCulture), pattern, RegexOptions.IgnoreCase);
                default: return Compare(field, this.Value) == 0;
            }
        }
    }

    public class CriteriaIn : Criteria
    {
        public CriteriaIn(string fieldName, bool isIn, IEnumerable<object> values)
        {
            this.FieldName = fieldName;
            this.IsIn = isIn;
            this.Values = values;
        }

        public string FieldName { get; }
        public bool IsIn { get; }
        public IEnumerable<object> Values { get; }

        public override bool IsMatch(object item)
        {
            object field = GetValue(item, this.FieldName);
            return (this.Values ?? Enumerable.Empty<object>()).Any(o => Compare(field, o) == 0) == this.IsIn;
        }
    }

    public class CriteriaLogical : Criteria
    {
        public CriteriaLogical(LogicalOperator @operator, List<Criteria> operands)
        {
            this.Operator = @operator;
            this.Operands = operands;
        }

        public LogicalOperator Operator { get; }
        public List<Criteria> Operands { get; }

        /// <summary>
        /// A null operand (a criteria the mapper does not know) sets no condition.
        /// </summary>
        public override bool IsMatch(object item)
        {
            IEnumerable<Criteria> operands = this.Operands.Where(o => o != null);
            return this.Operator == LogicalOperator.Or ? operands.Any(o => o.IsMatch(item)) : operands.All(o => o.IsMatch(item));
        }
    }

    public class Order
    {
        public Order(string fieldName, OrderType orderType)
        {
            this.FieldName = fieldName;
            this.OrderType = orderType;
        }

        public string FieldName { get; }
        public OrderType OrderType { get; }
    }
}
