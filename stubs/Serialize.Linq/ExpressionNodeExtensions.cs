// Stand-in de Serialize.Linq (el paquete no se sirve en el registro): convierte el texto del
// nodo en un predicado real con System.Linq.Dynamic.Core.
using System;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using Serialize.Linq.Nodes;

namespace Serialize.Linq.Extensions
{
    public static class ExpressionNodeExtensions
    {
        public static Expression<Func<T, bool>> ToBooleanExpression<T>(this ExpressionNode node)
        {
            return DynamicExpressionParser.ParseLambda<T, bool>(ParsingConfig.Default, false, node.Text);
        }
    }
}
