/*
 * Supplies the current time, always in UTC, through an instance method.
 */
using LanvoDor.Common.ManageException;
using System;

namespace LanvoDor.Common.Library.Private.Standar
{
    public class PlatformStandar
    {
        public DateTime GetDate()
        {

            return DateTime.UtcNow;
        }
    }
}
