using System;
using System.Reflection;

namespace LanvoDor.Common.Config
{
    /// <summary>
    /// Clase de configuracion para leer key settings de Azure
    /// Los key/setting son definidos desde portal azure dentro del rol asignado (worker_role o web_role)
    /// </summary>
    [Obsolete("Proveedor de config obsoleto en NetCore")]
    public class AzureConfigProvider : IConfigProvider
    {
        /// <summary>
        /// Expected value of the role setting "AZURECONFIG_VALIDATION_SETTING"; the provider counts
        /// as valid only when they match.
        /// </summary>
        internal const String AZURECONFIG_VALIDATION_SETTING = "6c22dfd1-e118-4264-a294-56f885b06973";
        Assembly azureAssembly;
        Type roleEnvironmentType;

        /// <summary>
        /// Nothing loads here; the runtime assembly is loaded on each ValidateProvider call
        /// instead.
        /// </summary>
        public AzureConfigProvider()
        {
            
        }

        public object GetAppSettings()
        {
            throw new NotImplementedException("No disponible");
        }

        public void SetCurrentDomain(string domain)
        {
            throw new NotImplementedException("No disponible");
        }

        /// <summary>
        /// Obtiene el valor de la key indicada desde Azure
        /// o llave indicada en este mismo proveedor
        /// </summary>
        /// <param name="key">Key solicitada</param>
        /// <returns></returns>
        public string GetValue(string key)
        {
            
            // Reads through the type resolved in Initialize, so ValidateProvider must run first or
            // roleEnvironmentType is null.
            string settingValue = GetSetting(key);

            if (string.IsNullOrEmpty(settingValue))
            {
                string errorMessage = string.Format(ErrorConfigConstants.INVALID_KEY, key, "Azure");
                throw new ConfigException(errorMessage);
            }
            return settingValue;
        }

        /// <summary>
        /// Metodo que valida si el proveedor es utilizado desde el ambiente de Azure
        /// </summary>
        /// <returns></returns>
        public bool ValidateProvider()
        {
            bool isValid = false;
            try
            {
                Initialize();
                // The assembly is loaded by reflection so the library carries no compile-time
                // dependency on the Azure runtime.
                if (Convert.ToBoolean(roleEnvironmentType.GetProperty("IsAvailable").GetValue(null, null)))
                {
                    string azureValidationSetting = GetSetting("AZURECONFIG_VALIDATION_SETTING");
                    isValid = (azureValidationSetting == AZURECONFIG_VALIDATION_SETTING);
                }
                else
                {
                    isValid = false;
                }
            }
            catch (Exception)
            {
                isValid = false;
            }
            return isValid;
        }

        private string GetSetting(string key)
        {
            try
            {

                // Calls the static method RoleEnvironment.GetConfigurationSettingValue(key); any
                // failure is rethrown as ConfigException with the cause kept.
                return (string)roleEnvironmentType.InvokeMember("GetConfigurationSettingValue", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Static, null, null, new object[] { key });
            }
            catch (Exception e)
            {
                string errorMessage = string.Format(ErrorConfigConstants.INVALID_KEY, key, "Azure");
                throw new ConfigException(errorMessage, e);
            }
        }

        /// <summary>
        /// Inicializado de los assemblies
        /// </summary>
        private void Initialize()
        {
            azureAssembly = Assembly.Load("Microsoft.WindowsAzure.ServiceRuntime");
            roleEnvironmentType = azureAssembly.GetType("Microsoft.WindowsAzure.ServiceRuntime.RoleEnvironment");
        }
    }
}
