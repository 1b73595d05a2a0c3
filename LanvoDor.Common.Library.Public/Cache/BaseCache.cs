/*
 * Keeps a list of items with a timestamp. ValidateCache reports true while less than cacheDuration
 * (thirty seconds by default) has passed since dataTimeStamp, and InvalidateCache drops the list.
 */
using System;
using System.Collections.Generic;

namespace LanvoDor.Common.Library.Public.Cache
{
    public class BaseCache<T>
    {

        protected DateTime dataTimeStamp;
        protected List<T> cachedItems;
        protected TimeSpan cacheDuration = TimeSpan.FromSeconds(30);
        public BaseCache()
        {
            cachedItems = null;
        }
        protected virtual bool ValidateCache()
        {
            return DateTime.Now.Subtract(dataTimeStamp) < cacheDuration;
        }
        protected virtual void InvalidateCache()
        {
            cachedItems = null;
        }
    }
}
