/*
 * Rewrites an expression tree, swapping each parameter found in the map for its mapped parameter
 * and leaving every other node as it is. Utility.Compose uses it so that two lambdas share one
 * parameter list.
 */
using System.Linq.Expressions;
using System.Collections.Generic;

namespace LanvoDor.Common.Library.Public.ExpressionLambda
{
    public class ParameterRebinder : ExpressionVisitor
    {
        private readonly Dictionary<ParameterExpression, ParameterExpression> map;

        public ParameterRebinder(Dictionary<ParameterExpression, ParameterExpression> map)
        {
            // A null map becomes an empty one, so Visit then returns the tree with no parameter
            // changed.
            this.map = map ?? new Dictionary<ParameterExpression, ParameterExpression>();
        }

        public static Expression ReplaceParameters(Dictionary<ParameterExpression, ParameterExpression> map, Expression exp)
        {
            return new ParameterRebinder(map).Visit(exp);
        }

        protected override Expression VisitParameter(ParameterExpression p)
        {
            ParameterExpression replacement;
            if (map.TryGetValue(p, out replacement))
            {
                p = replacement;
            }
            return base.VisitParameter(p);
        }
    }
}
