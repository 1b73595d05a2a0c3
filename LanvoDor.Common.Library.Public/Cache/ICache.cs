/*
 * Exposes one process-wide Microsoft.Extensions.Caching.Memory store through ICache, with
 * CacheObject key/value pairs going in and coming out. CacheManagerFactory returns a new
 * MemoryCacheManager on each call, but the store is static, so all managers see the same entries.
 * Lookups gather hits into a dictionary through GetPresentItems and turn them into CacheObject
 * lists with BuildCacheObjects. Argument and configuration problems surface as CacheException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Caching.Memory;
using LanvoDor.Common.Library.Public.Parameters;
using LanvoDor.Common.Config;

namespace LanvoDor.Common.Library.Public.Cache
{
    public class CacheManagerFactory
    {
        public static ICache GetInstance()
        {
            return new MemoryCacheManager();
        }
    }

    public class MemoryCacheManager : ICache
    {
        static Microsoft.Extensions.Caching.Memory.IMemoryCache memoryCache;
        private TimeSpan? _default = null;
        /// <summary>
        /// Read on the first Add that has no expiration, then kept for this manager. If reading
        /// fails, _default stays empty and the next such Add tries again.
        /// </summary>
        private TimeSpan defaultExpiration
        {
            get
            {
                if (!_default.HasValue) _default = GetDefaultExpiration();
                return _default.Value;
            }
        }

        static MemoryCacheManager()
        {
            memoryCache = new Microsoft.Extensions.Caching.Memory.MemoryCache(new Microsoft.Extensions.Caching.Memory.MemoryCacheOptions());
        }

        /// <summary>
        /// Add to cache
        /// </summary>
        /// <param name="cacheObject">key value object</param>
        /// <param name="expiration">expiration for caching</param>
        public void Add(CacheObject cacheObject, TimeSpan? expiration = null)
        {
            // Runs before the try, so its CacheException reaches the caller as it is rather than
            // being rewrapped.
            ValidateCacheParams(cacheObject);
            try
            {
                // A CacheException from reading the default expiration is caught below and thrown
                // again as a new exception with the add prefix, its message and the key.
                TimeSpan expirationTime =
                expiration.HasValue ? expiration.Value : defaultExpiration;
                // Set replaces any entry under the same key and expires it the given span after
                // now, whether or not it is read in between.
                memoryCache.Set(cacheObject.Key, cacheObject.Value, expirationTime);
            }
            catch (Exception ex)
            {
                throw new Exceptions.CacheException(Exceptions.ExceptionMessage.CACHE_ERROR_ADD + " " + ex.Message + " " + cacheObject.Key);
            }
        }

        /// <summary>
        /// Get cache object
        /// </summary>
        /// <param name="key">key</param>
        public CacheObject Get(string key)
        {
            if (String.IsNullOrEmpty(key))
            {
                throw new Exceptions.CacheException(Exceptions.ExceptionMessage.EMPTY_KEY + " " + key);
            }
            object result;
            // Add rejects null values, so a null return here means the key is absent or has
            // expired.
            if (memoryCache.TryGetValue(key, out result))
            {
                return new CacheObject(key, result);
            }

            return null;
        }

        /// <summary>
        /// Las claves que no están en caché se omiten.
        /// </summary>
        public List<CacheObject> Get(IList<string> keys)
        {
            // Missing keys are skipped and repeated keys collapse to one entry, so the result can
            // be shorter than keys. A null or empty list throws.
            KeysAreNotANullOrEmpty(keys);
            return BuildCacheObjects(GetPresentItems(keys));
        }

        /// <summary>
        /// Find a object with a partial key.
        /// </summary>
        /// <param name="partialKey"></param>
        public List<CacheObject> Find(string partialKey)
        {
            // Scans every string key held and keeps those that contain partialKey, using an
            // ordinal, case-sensitive match. An empty partialKey matches them all, and an entry
            // that expires between listing and lookup is dropped by GetPresentItems.
            return BuildCacheObjects(GetPresentItems(((MemoryCache)memoryCache).Keys.OfType<string>().Where(key => key.Contains(partialKey))));
        }

        private Dictionary<string, object> GetPresentItems(IEnumerable<string> keys)
        {
            Dictionary<string, object> items = new Dictionary<string, object>();
            foreach (string key in keys)
            {
                object value;
                if (memoryCache.TryGetValue(key, out value))
                {
                    items[key] = value;
                }
            }
            return items;
        }

        /// <summary>
        /// Remove object in cache
        /// </summary>
        /// <param name="key"></param>
        public void Remove(string key)
        {
            if (String.IsNullOrEmpty(key))
            {
                throw new Exceptions.CacheException(Exceptions.ExceptionMessage.EMPTY_KEY + " " + key);
            }
            memoryCache.Remove(key);
        }

        private List<CacheObject> BuildCacheObjects(Dictionary<string, object> items)
        {
            List<CacheObject> cacheItems = new List<CacheObject>();

            if (items != null)
            {
                foreach (var item in items)
                {
                    CacheObject cacheObject = new CacheObject();
                    cacheObject.Key = item.Key;
                    cacheObject.Value = item.Value;
                    cacheItems.Add(cacheObject);
                }
            }

            return cacheItems;
        }

        private void ValidateCacheParams(CacheObject cacheObject)
        {
            if (String.IsNullOrEmpty(cacheObject.Key))
            {
                throw new Exceptions.CacheException(Exceptions.ExceptionMessage.EMPTY_KEY);
            }
            if (cacheObject.Value == null)
            {
                throw new Exceptions.CacheException(Exceptions.ExceptionMessage.EMPTY_VALUE);
            }

        }

        /// <summary>
        /// Get default timeout caching for UC
        /// </summary>
        static TimeSpan GetDefaultExpiration()
        {
            // A setting such as "2.00:00:00" parses to two days. A failure reading or parsing the
            // value goes to the catch, which throws EXPIRATION_TIME followed by the inner
            // exception's message, if there is one.
            TimeSpan result = new TimeSpan(99, 0, 0, 0);

            try
            {
                result = TimeSpan.Parse(ConfigManager.GetValue("DefaultExpiration").ToString());
            }
            catch (Exception ex)
            {
                throw new Exceptions.CacheException(Exceptions.ExceptionMessage.EXPIRATION_TIME +
                    (ex.InnerException != null ? ex.InnerException.Message : ""));
            }

            return result;
        }

        /// <summary>
        /// Same parsing and error handling, reading the value from the supplied provider instead of
        /// ConfigManager.
        /// </summary>
        static TimeSpan GetDefaultExpiration(IConfigProvider configProvider)
        {
            TimeSpan result = new TimeSpan(0, 0, 0);

            try
            {
                result = TimeSpan.Parse(configProvider.GetValue("DefaultExpiration").ToString());
            }
            catch (Exception ex)
            {
                throw new Exceptions.CacheException(Exceptions.ExceptionMessage.EXPIRATION_TIME +
                    (ex.InnerException != null ? ex.InnerException.Message : ""));
            }

            return result;
        }

        private void KeysAreNotANullOrEmpty(IList<string> keys)
        {
            // Only the list itself is checked; the keys inside it may still be empty.
            if (keys == null || keys.Count == 0)
                throw new Exceptions.CacheException(Exceptions.ExceptionMessage.EMPTY_KEYS);
        }


    }

    /// <summary>
    /// Key-value cache contract; MemoryCacheManager answers misses with null or a shorter list
    /// rather than throwing.
    /// </summary>
    public interface ICache
    {
        void Add(CacheObject cacheObject, TimeSpan? Expiration = null);

        CacheObject Get(string key);

        List<CacheObject> Get(IList<string> keys);

        List<CacheObject> Find(string partialKey);

        void Remove(string key);
    }
}
