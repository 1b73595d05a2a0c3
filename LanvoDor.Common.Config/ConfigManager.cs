/*
 * Holds one process-wide IConfigProvider and routes every read through it. Each public call first
 * installs an AppSettingsProvider if none is set, then calls ValidateProvider, and delegates only
 * when it returns true; otherwise it throws ConfigException with INACCESIBLE_PROVIDER. Setting a
 * provider replaces the previous one for all later callers.
 */
using System;
using System.Configuration;

namespace LanvoDor.Common.Config
{
    public static class ConfigManager
    {
        /// <summary>
        /// Null until a Set method runs or the first call falls back to the default provider.
        /// </summary>
        static IConfigProvider _provider;

        public static void SetProvider(IConfigProvider provider) {
            _provider = provider;
        }

        public static void SetAppSettingsProvider(Microsoft.Extensions.Configuration.IConfiguration initalData = null)
        {
            _provider = new AppSettingsProvider(initalData);
        }

        public static void SetAppConfigProvider(String exePath) {
            _provider = new AppConfigProvider(exePath);
        }

        private static void SetDefaultProvider() {
            _provider = new AppSettingsProvider();
        }



        /// <summary>
        /// Validation runs again on every call; for AppSettingsProvider it also builds the default
        /// configuration on first use. A missing or empty key surfaces as the provider's own
        /// ConfigException, not as an empty string.
        /// </summary>
        public static string GetValue(string key) {
            String settingValue = "";
            if (_provider == null)
            { 
                SetDefaultProvider();
            }
            if (_provider.ValidateProvider())
            {
                settingValue = _provider.GetValue(key);
            }
            else {
                throw new ConfigException(ErrorConfigConstants.INACCESIBLE_PROVIDER);
            }
            return settingValue;
        }

        /// <summary>
        /// Retrieves the current appsettings section configuration, this could be a list of configure sections
        /// that contains a list of key/value pairs.
        /// </summary>
        /// <returns></returns>
        public static Object GetAppSettings() {
            if (_provider == null)
            {
                SetDefaultProvider();
            }
            if (_provider.ValidateProvider())
            {
                return _provider.GetAppSettings();
            }
            else {
                throw new ConfigException(ErrorConfigConstants.INACCESIBLE_PROVIDER);
            }
        }

        /// <summary>
        /// Seteo de la variable ambiente para indicarle al modulo el entorno de ejecucion
        /// </summary>
        /// <param name="domain"></param>
        public static void SetCurrentDomain(string domain)
        {
            if (_provider == null)
            {
                SetDefaultProvider();
            }
            if (_provider.ValidateProvider())
            {
                // AppConfigProvider, AppSettingsProvider and BasicConfigProvider throw
                // NotImplementedException here, and it passes through unwrapped; WebConfigProvider
                // reloads its JSON file for the domain.
                _provider.SetCurrentDomain(domain);
            }
            else
            {
                throw new ConfigException(ErrorConfigConstants.INACCESIBLE_PROVIDER);
            }
        }

      
    }
}
