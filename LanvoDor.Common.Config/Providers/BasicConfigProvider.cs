/*
 * Serves settings from a dictionary handed in by the caller and kept by reference, so later
 * changes to that dictionary show up in reads.
 */
using System;
using System.Collections.Generic;

namespace LanvoDor.Common.Config.Providers
{
    /// <summary>
    /// Proveedor para el uso de un keyvalue de forma inyectada
    /// </summary>
    public class BasicConfigProvider : IConfigProvider
    {

        private Dictionary<string,string> _keyValueSeed;

        public BasicConfigProvider(Dictionary<string, string> keyValueSeed) {
            _keyValueSeed = keyValueSeed;
        }

        public object GetAppSettings()
        {
            return _keyValueSeed;
        }

        public string GetValue(string key)
        {
            string settingValue;
            // A missing key leaves settingValue null, so missing and empty values both end in the
            // same ConfigException.
            _keyValueSeed.TryGetValue(key, out settingValue);

            if (string.IsNullOrEmpty(settingValue))
            {
                string errorMessage = string.Format(ErrorConfigConstants.INVALID_KEY, key,"BasicConfigProvider");
                throw new ConfigException(errorMessage);
            }

            return settingValue;
        }

        public void SetCurrentDomain(string domain)
        {
            throw new NotImplementedException("No disponible");
        }

        public bool ValidateProvider()
        {
            // This always returns true, so ConfigManager never rejects this provider, even when
            // the dictionary is empty.
            return true;
        }
    }
}
