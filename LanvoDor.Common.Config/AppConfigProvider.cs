/*
 * Reads appSettings entries from the .config file of the executable at the given path, which the
 * constructor opens once through System.Configuration; a missing or empty value is reported as a
 * ConfigException.
 */
using System;
using System.Configuration;


namespace LanvoDor.Common.Config
{
    /// <summary>
    /// Provider de configuracion con la herencia de app.config
    /// </summary>
    public class AppConfigProvider : IConfigProvider
    {
        private Configuration _configuration;

        public AppConfigProvider(string exePath)
        {
            _configuration = ConfigurationManager.OpenExeConfiguration(exePath);
        }

        public string GetValue(string key)
        {
            // The null-conditional chain turns an absent section or key into null instead of an
            // exception, so both cases reach the empty check below.
            string settingValue = _configuration.AppSettings?.Settings[key]?.Value;

            if (string.IsNullOrEmpty(settingValue))
            {
                string errorMessage = string.Format(ErrorConfigConstants.INVALID_KEY, key, "app.config");
                throw new ConfigException(errorMessage);
            }

            return settingValue;
        }

        public bool ValidateProvider()
        {
            // The provider counts as usable only when appSettings holds at least one entry; an
            // empty section returns false.
            if (_configuration.AppSettings != null && _configuration.AppSettings.Settings.Count > 0)
            {
                return true;
            }
            else 
            {
                return false;
            }
        }

        public object GetAppSettings()
        {
            return _configuration.AppSettings;
        }

        public void SetCurrentDomain(string domain)
        {
            throw new NotImplementedException();
        }
    }
}
