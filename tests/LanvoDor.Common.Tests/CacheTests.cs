/*
 * Checks the cache layer. BaseCache must treat data as fresh for thirty seconds after its stamp.
 * The shared instance from CacheManagerFactory must add, read, search, remove and expire entries,
 * and reject bad keys, values and DefaultExpiration settings.
 */
using LanvoDor.Common.Library.Public.Cache;
using LanvoDor.Common.Library.Public.Exceptions;
using LanvoDor.Common.Library.Public.Parameters;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace LanvoDor.Common.Tests
{
    public class CacheTests
    {
        /// <summary>
        /// Exposes the protected stamp and ValidateCache, so a test can set any stamp and read the
        /// result.
        /// </summary>
        class StampedCache : BaseCache<int>
        {
            public bool Fresh(DateTime stamp)
            {
                dataTimeStamp = stamp;
                return ValidateCache();
            }
        }

        [Fact]
        public void BaseCache_data_is_fresh_for_thirty_seconds_after_its_stamp()
        {
            var cache = new StampedCache();
            Assert.True(cache.Fresh(DateTime.Now.AddSeconds(-29)));
            Assert.False(cache.Fresh(DateTime.Now.AddSeconds(-31)));
            // DateTime.MinValue, the value of a stamp that was never set, counts as stale.
            Assert.False(cache.Fresh(DateTime.MinValue));
        }

        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own suffix and
        /// its keys cannot collide with other tests' keys in the shared cache.
        /// </summary>
        readonly string tag = Guid.NewGuid().ToString("N");

        [Fact]
        public void The_cache_adds_gets_finds_and_removes_entries()
        {
            var cache = CacheManagerFactory.GetInstance();
            cache.Add(new CacheObject("norte-" + tag, 1), TimeSpan.FromMinutes(1));
            cache.Add(new CacheObject("sur-" + tag, 2), TimeSpan.FromMinutes(1));

            // A second GetInstance call still finds the entry, so both calls reach the same stored
            // entries.
            Assert.Equal(1, CacheManagerFactory.GetInstance().Get("norte-" + tag).Value);
            var both = cache.Get(new List<string> { "norte-" + tag, "sur-" + tag, "falta-" + tag });
            // The missing key is left out rather than returned as null, and the values found keep
            // the order of the requested keys.
            Assert.Equal(new object[] { 1, 2 }, both.Select(o => o.Value));
            // "r-" plus the tag occurs only in the sur key, because the norte key has "e-" before
            // the tag.
            Assert.Equal("sur-" + tag, Assert.Single(cache.Find("r-" + tag)).Key);
            Assert.Equal(2, cache.Find(tag).Count);

            cache.Remove("sur-" + tag);
            Assert.Null(cache.Get("sur-" + tag));
            Assert.Empty(cache.Find("sur-" + tag));
        }

        [Fact]
        public void Entries_expire_after_the_given_or_the_default_expiration()
        {
            Settings.Use("DefaultExpiration", "00:00:00.100");
            var cache = CacheManagerFactory.GetInstance();
            cache.Add(new CacheObject("corta-" + tag, "x"), TimeSpan.FromMilliseconds(100));
            // With no expiration given, the 100 ms DefaultExpiration set above applies. The 300 ms
            // sleep leaves a margin past both short lifetimes.
            cache.Add(new CacheObject("default-" + tag, "x"));
            cache.Add(new CacheObject("larga-" + tag, "x"), TimeSpan.FromMinutes(1));
            Thread.Sleep(300);

            Assert.Null(cache.Get("corta-" + tag));
            Assert.Null(cache.Get("default-" + tag));
            Assert.NotNull(cache.Get("larga-" + tag));
        }

        [Fact]
        public void A_missing_or_unreadable_DefaultExpiration_gives_CacheException()
        {
            foreach (var settings in new[] { new string[0], new[] { "DefaultExpiration", "no es tiempo" } })
            {
                Settings.Use(settings);
                // Add without its own expiration is the call that needs DefaultExpiration, and it
                // fails both when the setting is absent and when it cannot be read.
                var error = Assert.Throws<CacheException>(() => CacheManagerFactory.GetInstance().Add(new CacheObject("k-" + tag, "x")));
                Assert.Contains(ExceptionMessage.EXPIRATION_TIME, error.Message);
            }
            // Restores the default settings for the tests that follow.
            Settings.Use();
        }

        [Fact]
        public void Add_overwrites_and_bad_keys_or_values_give_CacheException()
        {
            var cache = CacheManagerFactory.GetInstance();
            cache.Add(new CacheObject("k-" + tag, "uno"), TimeSpan.FromMinutes(1));
            // A second Add under the same key replaces the value instead of failing.
            cache.Add(new CacheObject("k-" + tag, "dos"), TimeSpan.FromMinutes(1));
            Assert.Equal("dos", cache.Get("k-" + tag).Value);

            Assert.Equal(ExceptionMessage.EMPTY_KEY, Assert.Throws<CacheException>(() => cache.Add(new CacheObject("", "x"))).Message);
            Assert.Equal(ExceptionMessage.EMPTY_VALUE, Assert.Throws<CacheException>(() => cache.Add(new CacheObject("k", null))).Message);
            Assert.Throws<CacheException>(() => cache.Get(""));
            Assert.Throws<CacheException>(() => cache.Remove(null));
            Assert.Equal(ExceptionMessage.EMPTY_KEYS, Assert.Throws<CacheException>(() => cache.Get(new List<string>())).Message);
            Assert.Throws<CacheException>(() => cache.Get((IList<string>)null));
        }
    }
}
