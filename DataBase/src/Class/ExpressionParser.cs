using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Linq.Dynamic.Core;

namespace DataBase.Class
{
    /// <summary>
    /// Parses one string expression (a predicate such as "Name.Contains(@0) and Date >= @1", or an
    /// ordering such as "Date desc, Code") over the given lambda parameters. The grammar is the
    /// Dynamic LINQ one: a parameter with an empty name is reached as "it" or by its members
    /// directly, and @0, @1... stand for the values in the order given.
    /// The parsing itself is done by the System.Linq.Dynamic.Core package.
    /// </summary>
    internal class ExpressionParser
    {
        readonly ParameterExpression[] parameters;
        readonly string text;
        readonly object[] values;

        public ExpressionParser(ParameterExpression[] parameters, string expression, object[] values)
        {
            if (expression == null) throw new ArgumentNullException("expression");
            this.parameters = parameters;
            this.text = expression;
            this.values = values;
        }

        /// <summary>
        /// Parses the whole text. A non-null resultType is required of the result (a body of
        /// another type is converted when it can be, otherwise a parse error is thrown).
        /// </summary>
        public Expression Parse(Type resultType)
        {
            return new System.Linq.Dynamic.Core.Parser.ExpressionParser(parameters, text, values, ParsingConfig.Default).Parse(resultType);
        }

        /// <summary>
        /// Parses a comma separated list of selectors, each optionally followed by asc/ascending or
        /// desc/descending.
        /// </summary>
        public IEnumerable<DynamicOrdering> ParseOrdering()
        {
            List<DynamicOrdering> orderings = new List<DynamicOrdering>();
            foreach (string part in SplitTopLevel(text))
            {
                string selector = part.Trim();
                bool ascending = true;
                int space = selector.LastIndexOfAny(new char[] { ' ', '\t' });
                if (space > 0)
                {
                    string direction = selector.Substring(space + 1).ToLowerInvariant();
                    if (direction == "asc" || direction == "ascending")
                        selector = selector.Substring(0, space).Trim();
                    else if (direction == "desc" || direction == "descending")
                    {
                        selector = selector.Substring(0, space).Trim();
                        ascending = false;
                    }
                }
                Expression expr = new System.Linq.Dynamic.Core.Parser.ExpressionParser(parameters, selector, values, ParsingConfig.Default).Parse(null);
                orderings.Add(new DynamicOrdering { Selector = expr, Ascending = ascending });
            }
            return orderings;
        }

        /// <summary>
        /// Splits at the commas that are outside brackets and string literals.
        /// </summary>
        static IEnumerable<string> SplitTopLevel(string s)
        {
            int depth = 0, start = 0;
            char quote = '\0';
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                }
                else if (c == '"' || c == '\'') quote = c;
                else if (c == '(' || c == '[' || c == '{') depth++;
                else if (c == ')' || c == ']' || c == '}') depth--;
                else if (c == ',' && depth == 0)
                {
                    yield return s.Substring(start, i - start);
                    start = i + 1;
                }
            }
            yield return s.Substring(start);
        }
    }
}
