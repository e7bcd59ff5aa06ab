/*
 * Turns a string expression into a LINQ expression tree through ExpressionParser, and asks
 * ClassFactory.Instance for runtime-built types. The parse methods differ only in the parameters
 * the parser is given: none, one unnamed parameter, or a caller-supplied array that also becomes
 * the lambda's parameter list. Signature is a value key for an ordered list of named, typed
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SharedDLL.DatabaseContext;

namespace DataBase.Class
{
    public static class DynamicExpression
    {
        public static Expression Parse(Type resultType, string expression, params object[] values)
        {
            ExpressionParser parser = new ExpressionParser(null, expression, values);
            return parser.Parse(resultType);
        }

        public static LambdaExpression ParseLambda(Type itType, Type resultType, string expression, params object[] values)
        {
            // Wraps itType in one parameter whose name is the empty string and passes it on to the
            // array overload.
            return ParseLambda(new ParameterExpression[] { Expression.Parameter(itType, "") }, resultType, expression, values);
        }

        public static LambdaExpression ParseLambda(ParameterExpression[] parameters, Type resultType, string expression, params object[] values)
        {
            ExpressionParser parser = new ExpressionParser(parameters, expression, values);
            return Expression.Lambda(parser.Parse(resultType), parameters);
        }

        /// <summary>
        /// Passes typeof(T) and typeof(S) to the one-parameter overload and casts the untyped
        /// result to Expression&lt;Func&lt;T, S&gt;&gt;.
        /// </summary>
        public static Expression<Func<T, S>> ParseLambda<T, S>(string expression, params object[] values)
        {
            return (Expression<Func<T, S>>)ParseLambda(typeof(T), typeof(S), expression, values);
        }

        public static Type CreateClass(params DynamicProperty[] properties)
        {
            return ClassFactory.Instance.GetDynamicClass(properties);
        }

        public static Type CreateClass(IEnumerable<DynamicProperty> properties)
        {
            return ClassFactory.Instance.GetDynamicClass(properties);
        }
    }

    /// <summary>
    /// Pairs a selector expression with a sort direction.
    /// </summary>
    internal class DynamicOrdering
    {
        public Expression Selector;
        public bool Ascending;
    }

    internal class Signature : IEquatable<Signature>
    {
        public DynamicProperty[] properties;
        public int hashCode;

        /// <summary>
        /// The hash is the XOR of every name's and type's hash codes, so it ignores order. [A:int,
        /// B:string] and [B:string, A:int] hash the same, but Equals still tells them apart by
        /// position.
        /// </summary>
        public Signature(IEnumerable<DynamicProperty> properties)
        {
            this.properties = properties.ToArray();
            hashCode = 0;
            foreach (DynamicProperty p in properties)
            {
                hashCode ^= p.Name.GetHashCode() ^ p.Type.GetHashCode();
            }
        }

        public override int GetHashCode()
        {
            return hashCode;
        }

        public override bool Equals(object obj)
        {
            return obj is Signature ? Equals((Signature)obj) : false;
        }

        /// <summary>
        /// Equal only when both have the same count and, position by position, the same Name and
        /// Type.
        /// </summary>
        public bool Equals(Signature other)
        {
            if (properties.Length != other.properties.Length) return false;
            for (int i = 0; i < properties.Length; i++)
            {
                if (properties[i].Name != other.properties[i].Name ||
                    properties[i].Type != other.properties[i].Type) return false;
            }
            return true;
        }
    }
}
