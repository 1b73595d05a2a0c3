using System;
using System.Collections.Concurrent;

namespace LanvoDor.Common.Library.Public.Factory
{

    /// <summary>
    /// Clase for instance factories
    /// </summary>
    /// <typeparam name="T">Generic type</typeparam>
    /// <typeparam name="C">Configuration type</typeparam>
    public sealed class FactorySingleton<T, C> where T : IPluggin
                                                where C : class, IFactoryConfiguration, new()
    {
        /// <summary>
        /// Static fields belong to each closed generic type, so each &lt;T, C&gt; pair has its own
        /// dictionary holding at most one factory for T.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, FactoryBase<T>> instances = new ConcurrentDictionary<Type, FactoryBase<T>>();

        /// <summary>
        /// Padlock object for sync
        /// </summary>
        private static readonly object padlock = new object();

        /// <summary>
        /// Private constructor
        /// </summary>
        FactorySingleton()
        {

        }

        /// <summary>
        /// Get instance of type T
        /// </summary>
        static FactoryBase<T> Instance
        {
            get
            {
                FactoryBase<T> result;

                // The first call builds the factory, which scans assemblies; later calls reuse the
                // stored one.
                if (!instances.ContainsKey(typeof(T)))
                {
                    // Create instance
                    result = new FactoryBase<T>(Activator.CreateInstance<C>());

                    instances.TryAdd(typeof(T), result);
                }
                else
                {
                    result = instances[typeof(T)];
                }

                return result;
            }
        }

        /// <summary>
        /// Return plugin class.
        /// Generic wrapper to FactoryBase.Create. 
        /// </summary>
        /// <param name="PluginID"></param>
        public static IPluggin CreateInstance(string PluginID, object[] parameters = null)
        {
            // Returns null when no plugin matches PluginID.
            return Instance.Create(PluginID, parameters);
        }


        /// <summary>
        /// Returns null until the first CreateInstance for this T has built the factory.
        /// </summary>
        public static IFactoryConfiguration GetActualConfiguration()
        {
            if (instances.ContainsKey(typeof(T)))
            {
                return instances[typeof(T)].ConfigurationField;
            }
            else
            {
                return null;
            }
        }

    }
}
