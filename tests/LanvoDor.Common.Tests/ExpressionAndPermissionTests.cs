/*
 * Checks the expression helpers that join predicates and swap lambda parameters. Also checks the
 * CommonRepository check that lets permission validation be skipped.
 */
using LanvoDor.Common.Client.Repository;
using LanvoDor.Common.Library.Public.ExpressionLambda;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Xunit;

namespace LanvoDor.Common.Tests
{
    public class ExpressionTests
    {
        [Fact]
        public void And_and_Or_merge_two_lambdas_under_the_first_parameter()
        {
            // The two lambdas name their parameters x and y, so the merge has to rebind y to x for
            // a single parameter to remain.
            Expression<Func<string, bool>> longer = x => x.Length > 3;
            Expression<Func<string, bool>> startsN = y => y.StartsWith("N");

            var both = longer.And(startsN).Compile();
            var either = longer.Or(startsN).Compile();

            // Norte has length 5 and starts with N, so And is true. No has length 2, so And is
            // false while Or holds through the N. Sur meets neither condition.
            Assert.True(both("Norte"));
            Assert.False(both("No"));
            Assert.True(either("No"));
            Assert.False(either("Sur"));
            Assert.Single(longer.And(startsN).Parameters);
        }

        [Fact]
        public void ParameterRebinder_replaces_only_mapped_parameters()
        {
            var from = Expression.Parameter(typeof(int), "a");
            var to = Expression.Parameter(typeof(int), "b");
            var other = Expression.Parameter(typeof(int), "c");
            var body = Expression.Add(from, other);

            var rebound = (BinaryExpression)ParameterRebinder.ReplaceParameters(new Dictionary<ParameterExpression, ParameterExpression> { { from, to } }, body);

            Assert.Same(to, rebound.Left);
            Assert.Same(other, rebound.Right);
            // A null map returns the body unchanged, as the same object.
            Assert.Same(body, ParameterRebinder.ReplaceParameters(null, body));
        }
    }

    public class CommonRepositoryTests
    {
        class PermissionsValidator
        {
            /// <summary>
            /// NoInlining keeps each method as its own stack frame. The two method bodies are
            /// identical, so their different results depend only on the calling method's name.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool GetIdentityPermissions() => CommonRepository.IsMethodWithoutValidation();

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Other() => CommonRepository.IsMethodWithoutValidation();
        }

        [Fact]
        public void Skips_validation_only_inside_a_known_lookup()
        {
            Assert.True(new PermissionsValidator().GetIdentityPermissions());
            Assert.False(new PermissionsValidator().Other());
            // Called directly from the test method, the check returns false.
            Assert.False(CommonRepository.IsMethodWithoutValidation());
        }
    }
}
