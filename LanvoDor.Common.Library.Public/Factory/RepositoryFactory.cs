/*
 * Builds repository plugins by appending the StorageRepositorySource setting to the requested ID
 * and asking the repository factory singleton for that plugin.
 */
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public.Repository;
using System;
using System.Collections.Concurrent;

namespace LanvoDor.Common.Library.Public.Factory
{
    public class RepositoryFactory<T> where T : class
    {
        static ConcurrentDictionary<string, Type> _serviceManagers;

        public RepositoryFactory()
        {
        }

        public static IRepository<T> CreateInstance(string PluginID, object[] parameters = null)
        {
            string tipoOrigenValores = ConfigManager.GetValue("StorageRepositorySource");
            tipoOrigenValores = String.IsNullOrWhiteSpace(tipoOrigenValores)?"Service": tipoOrigenValores;
            // With PluginID "Customer" and a blank or absent setting, the ID looked up is
            // "CustomerService".
            string pluginIDReal = PluginID + tipoOrigenValores;
            // Null when no plugin has that ID or the plugin is not an IRepository<T>.
            return FactorySingleton<IRepository, Factory.FactoryConfigurationRepository>.CreateInstance(pluginIDReal, parameters) as IRepository<T>;
        }

    }
}
