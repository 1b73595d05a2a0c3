/*
 * Each test calls a guard on good values and expects no exception, then on bad values expects the
 * exception type given as the generic argument. An optional message is expected on the thrown
 * exception's InnerException, and an optional integer on its ErrorCode. List guards without a type
 * parameter are expected to throw BaseException. The last test also pins down how
 * ExtensionMethods.Split deals items into groups.
 */
using LanvoDor.Common.Library.Private;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.ManageException.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace LanvoDor.Common.Tests
{
    public class GuardTests
    {
        [Fact]
        public void Guards_pass_good_values_and_throw_the_requested_type_on_bad_ones()
        {
            // Good values are a fresh Guid, a non-empty string, a one-item list and two distinct
            // Guids, and none of them may throw.
            Guid.NewGuid().MustNotBeNullOrEmpty<RecordException>();
            "texto".MustNotBeNullOrEmpty<RecordException>();
            new List<int> { 1 }.IsNotANullOrEmptyList();
            Guids.AreUniqueAndNotEmpty<CatalogException>("repetidos", Guid.NewGuid(), Guid.NewGuid());

            // The message argument is expected as the inner exception's message, not the outer
            // one's.
            var empty = Assert.Throws<RecordException>(() => Guid.Empty.MustNotBeNullOrEmpty<RecordException>("vacio"));
            Assert.Equal("vacio", empty.InnerException.Message);
            // Passing an integer instead of a message puts it on ErrorCode, and the empty string
            // counts as empty, just as Guid.Empty does.
            var coded = Assert.Throws<CatalogException>(() => "".MustNotBeNullOrEmpty<CatalogException>(740003));
            Assert.Equal(740003, coded.ErrorCode);
            // This list guard has no type parameter, so an empty list is expected to raise
            // BaseException.
            Assert.Throws<BaseException>(() => new List<int>().IsNotANullOrEmptyList());
            Assert.Throws<RecordException>(() => ((object)null).MustNotBeNull<RecordException>());
        }

        [Fact]
        public void Guids_reject_empty_and_repeated_values_with_one_message()
        {
            var id = Guid.NewGuid();
            // A repeated Guid and a Guid.Empty among the values both give the same caller-supplied
            // message, so the message cannot tell the two faults apart.
            var repeated = Assert.Throws<RecordException>(() => Guids.AreUniqueAndNotEmpty<RecordException>("repetidos", id, id));
            Assert.Equal("repetidos", repeated.InnerException.Message);
            var empty = Assert.Throws<RecordException>(() => Guids.AreUniqueAndNotEmpty<RecordException>("repetidos", id, Guid.Empty));
            Assert.Equal("repetidos", empty.InnerException.Message);
            // This overload takes the error code before the message.
            var coded = Assert.Throws<RecordException>(() => Guids.AreUniqueAndNotEmpty<RecordException>(15, "repetidos", id, id));
            Assert.Equal(15, coded.ErrorCode);
        }

        [Fact]
        public void List_guards_find_duplicates_empty_values_and_unknown_ids()
        {
            var a = Guid.NewGuid();
            var b = Guid.NewGuid();
            new List<Guid> { a, b }.HasNoDuplicatedIds();
            // A repeated Guid fails the duplicate check, and so does an empty list of strings.
            Assert.Throws<BaseException>(() => new List<Guid> { a, a }.HasNoDuplicatedIds());
            Assert.Throws<BaseException>(() => new List<string>().HasNoDuplicatedIds());
            Assert.Throws<BaseException>(() => new List<string> { "x", "" }.HasEmptyValues());

            // This passes because every ID in the argument list (b) is in the target list, so the
            // argument list must be contained in the target.
            new List<Guid> { a, b }.IsEqualsIDs(new List<Guid> { b });
            // The {0} placeholder receives the IDs that are missing from the target, so b's text
            // appears in the message.
            var unknown = Assert.Throws<BaseException>(() => new List<Guid> { a }.IsEqualsIDs(new List<Guid> { b }, "inexistentes: {0}"));
            Assert.Contains(b.ToString(), unknown.InnerException.Message);
        }

        [Fact]
        public void Validate_and_Split_follow_their_rules()
        {
            // A single non-empty inner list passes and a single empty inner list fails; a null
            // target fails even when there are no lists to check.
            new object().Validate<RecordException>(new List<List<object>> { new List<object> { 1 } });
            Assert.Throws<RecordException>(() => new object().Validate<RecordException>(new List<List<object>> { new List<object>() }));
            Assert.Throws<RecordException>(() => ((object)null).Validate<RecordException>(new List<List<object>>()));

            // The expected groups show items dealt by index modulo the group count: with 5 items
            // and 2 groups, indexes 0, 2 and 4 go to the first group and 1 and 3 to the second.
            var parts = ExtensionMethods.Split(new[] { 0, 1, 2, 3, 4 }, 2).Select(p => p.ToArray()).ToArray();
            Assert.Equal(new[] { 0, 2, 4 }, parts[0]);
            Assert.Equal(new[] { 1, 3 }, parts[1]);
        }
    }
}
