using Microsoft.Extensions.PlatformAbstractions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;

namespace LanvoDor.Common.Config
{
    /// <summary>
    /// Clase de configuracion para leer key settings desde los archivos appsettings json
    /// </summary>
    public class WebConfigProvider : IConfigProvider
    {
        /// <summary>
        /// All state is static and shared by every instance; SetCurrentDomain on one instance
        /// changes what every instance reads.
        /// </summary>
        static string _domainEnviroment;
        static dynamic appsettings;
        static IDictionary<string, object> dictAppSettings;
        internal const String WEBCONFIG_VALIDATION_KEY = "e0aec16f-4abc-44ea-b33e-ecef61351850";

        public object GetAppSettings() => appsettings;

        /// <summary>
        /// Obtiene la ruta del assembly en ejecucion.
        /// </summary>
        public static string AssemblyDirectory
        {
            get
            {
                return PlatformServices.Default.Application.ApplicationBasePath;
            }
        }

        /// <summary>
        /// Loads appsettings.json once per process. Read or parse errors leave dictAppSettings
        /// null, so ValidateProvider refuses the provider and ConfigManager throws ConfigException.
        /// </summary>
        static WebConfigProvider()
        {
            _domainEnviroment = string.Empty;
            var jsonPath = Path.Combine(AssemblyDirectory, $"appsettings{_domainEnviroment}.json");
            try
            {
                var jsonString = File.ReadAllText(jsonPath);
                appsettings = JsonConvert.DeserializeObject<ExpandoObject>(jsonString, new ExpandoObjectConverter());
                dictAppSettings = (IDictionary<string, object>)appsettings;
            }
            catch(Exception ex)
            {

            }
        }


        /// <summary>
        /// Obtiene el valor de la key indicada desde el archivo appsettings cargado
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetValue(string key)
        {
            object result;
            // Only top-level keys are matched; nested sections come back as ExpandoObject and
            // ToString gives the type name. A missing key returns null instead of throwing, unlike
            // the other providers.
            dictAppSettings.TryGetValue(key, out result);
            return result != null ? result.ToString() : null;
        }

        /// <summary>
        /// Validacion del provedor, valido cuando se cargo un archivo appsettings
        /// </summary>
        /// <returns></returns>
        public bool ValidateProvider()
        {
            return dictAppSettings != null;
        }

        public void SetCurrentDomain(string domain)
        {
            // For example, "Production" loads appsettings.Production.json. This replaces the base
            // file entirely rather than layering over it.
            _domainEnviroment = "." + domain;
            var jsonPath = Path.Combine(AssemblyDirectory, $"appsettings{_domainEnviroment}.json");
            // If the file is missing or invalid, ConfigException is thrown and the previously loaded
            // settings stay in place.
            try
            {
                var jsonString = File.ReadAllText(jsonPath);
                appsettings = JsonConvert.DeserializeObject<ExpandoObject>(jsonString, new ExpandoObjectConverter());
                dictAppSettings = (IDictionary<string, object>)appsettings;
            }
            catch (Exception ex)
            {
                throw new ConfigException(ErrorConfigConstants.INACCESIBLE_PROVIDER, ex);
            }
        }
    }
}
