// Stand-in del host de roles de Azure (no existe en estas máquinas): solo los dos miembros que
// AzureConfigProvider invoca por reflexión. Cada setting del rol se lee de la variable de entorno
// del mismo nombre.
using System;

namespace Microsoft.WindowsAzure.ServiceRuntime
{
    public static class RoleEnvironment
    {
        public static bool IsAvailable => true;

        /// <summary>
        /// Devuelve null si la variable no existe.
        /// </summary>
        public static string GetConfigurationSettingValue(string configurationSettingName)
        {
            return Environment.GetEnvironmentVariable(configurationSettingName);
        }
    }
}
