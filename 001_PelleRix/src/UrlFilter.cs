/*
 * Holds one API filter condition: a property name, an optional operator and a value normalised
 * from the constructor arguments.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PelleRix
{
    public class UrlFilter
    {        
        public string Property { get; set; }
        public object Value { get; set; }
        public string Operator { get; set; }

        public string FType { get; set; }

        public UrlFilter(string property, params object[] values)
        {
            Property = property;
            Value = ParseValues(values);
        }

        public UrlFilter(string property, bool exactMatch, params object[] values)
        {
            Property = property;
            if (exactMatch)
            {
                // Without exactMatch, Operator stays null.
                Operator = "=";
            }

            Value = ParseValues(values);
        }

        /// <summary>
        /// Flattens one level of collections while keeping strings whole, then returns a single
        /// value as itself and anything else as an array. Examples: ("a") gives "a", (new[] {1, 2},
        /// 3) gives [1, 2, 3], and no values give an empty array.
        /// </summary>
        private object ParseValues(params object[] values)
        {
            var parsedValues = new List<object>();

            foreach (var value in values)
            {
                if (value is IEnumerable && !(value is string))
                {
                    parsedValues.AddRange((value as IEnumerable).Cast<object>());
                }
                else
                {
                    parsedValues.Add(value);
                }
            }

            if (parsedValues.Count == 1)
            {
                return parsedValues.First();
            }

            return parsedValues.ToArray();
        }
    }
}
