/*
 * Reads keys from an injected IConfiguration or, when none is given, from one built out of
 * appsettings.json, the file for the ASPNETCORE_ENVIRONMENT value, and environment variables, with
 * later sources overriding earlier ones. The default configuration is built the first time
 * ValidateProvider or GetAppSettings runs and is then kept. ConfigManager calls ValidateProvider
 * before GetValue, so the field is filled by the time a value is read.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.EnvironmentVariables;
using Microsoft.Extensions.PlatformAbstractions;
using System;
using System.Linq;

namespace LanvoDor.Common.Config
{
    /// <summary>
    /// Provider para el uso de app settings y variables ambiente (Azure) 
    /// </summary>
    public class AppSettingsProvider : IConfigProvider
    {
        /// <summary>
        /// Static, so every instance shares one configuration, and each constructor call replaces
        /// it, including with null.
        /// </summary>
        private static IConfiguration _configuration;

        private  IConfiguration InitializeDefault() {
            var environmentName = Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT");
            // appsettings.json is required, so Build throws if it is absent. The environment file
            // is optional: when the variable is unset the name becomes appsettings..json, which is
            // skipped if not found.
            var builder = new ConfigurationBuilder()
                .SetBasePath(PlatformServices.Default.Application.ApplicationBasePath)
                .AddJsonFile("appsettings.json", optional: false, reloadOnChange: true)
                .AddJsonFile($"appsettings.{environmentName}.json", optional: true, reloadOnChange: true)
                .AddEnvironmentVariables();

            return builder.Build();
        }

        public AppSettingsProvider(IConfiguration configuration = null)
        {
            _configuration = configuration;
        }


        /// <summary>
        /// Obtiene el valor de la key indicada desde appsettings o variables ambientes
        /// </summary>
        /// <param name="key">Key solicitada</param>
        /// <returns></returns>
        public string GetValue(string key)
        {
            // The indexer accepts colon-separated paths such as Section:Key for nested values.
            string settingValue = _configuration[key];

            if (string.IsNullOrEmpty(settingValue))
            {
                string errorMessage = string.Format(ErrorConfigConstants.INVALID_KEY, key, "appsettings,json / Env variables");
                throw new ConfigException(errorMessage);
            }

            return settingValue;
        }

        public bool ValidateProvider()
        {
            if(_configuration == null) {
                _configuration = InitializeDefault();
            }
            if(_configuration.GetChildren().Any())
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
            if (_configuration == null)
            {
                _configuration = InitializeDefault();
            }
            return _configuration;
        }

        public void SetCurrentDomain(string domain)
        {
            throw new NotImplementedException("No disponible");
        }
    }
}
