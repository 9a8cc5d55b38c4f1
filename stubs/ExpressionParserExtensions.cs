// Stand-in: info.lundin.math.dll 1.2.6, the package served, has no Parse(string, Hashtable), the
// form that CauchyProblemContainer calls; this hands the values on to the package's parser.
namespace info.lundin.math
{
    using System.Collections;

    /// <summary>
    /// The Parse(string, Hashtable) form over the package's Parse(string) and Values.
    /// </summary>
    public static class ExpressionParserExtensions
    {
        /// <summary>
        /// Evaluates the expression with the variables of values, given as strings in the current
        /// culture and handed on as numbers; the parser's cache of parsed expressions is cleared
        /// first, since it keeps the values they were first evaluated with.
        /// </summary>
        public static double Parse(this ExpressionParser parser, string expression, Hashtable values)
        {
            parser.Expressions.Clear();
            parser.Values.Clear();
            foreach (DictionaryEntry entry in values)
                parser.Values.Add((string)entry.Key, double.Parse((string)entry.Value));

            return parser.Parse(expression);
        }
    }
}
