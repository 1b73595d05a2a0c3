/*
 * Discovers plugin types and creates them by ID. The constructor scans the sources chosen by the
 * configuration's TypeLoad flags (this library's own assembly and the DLLs matching FilterFile in
 * SpecificPath), then calls LoadServiceManagersExtends. Each type that implements T is
 * instantiated once with its parameterless constructor to read its PluginID, and only the
 * ID-to-type map is kept. Create later builds a fresh instance from that map with the given
 * constructor arguments.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace LanvoDor.Common.Library.Public.Factory
{
    public class FactoryBase<T> where T : IPluggin
    {
        /// <summary>
        /// Concurrent because LoadInterfaces adds to it from parallel iterations.
        /// </summary>
        private ConcurrentDictionary<string, Type> _serviceManagers;
        private const string EXTENCION = ".dll";
        public readonly IFactoryConfiguration ConfigurationField;

        /// <summary>
        /// Constructor
        /// </summary>
        public FactoryBase()
        {
            this.ConfigurationField = new FactoryConfigurationDefault();
            LoadServiceManagers();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Configuration">Factory cofiguration</param>
        public FactoryBase(IFactoryConfiguration Configuration)
        {
            ConfigurationField = Configuration;
            LoadServiceManagers();
        }

        private void LoadServiceManagers()
        {
            _serviceManagers = new ConcurrentDictionary<string, Type>();
            FactoryTypeLoad typeLoad = ConfigurationField.TypeLoad;

            this.LoadFromSameAssembly(typeLoad);
            this.LoadFromSpecificPath(typeLoad);
            this.LoadServiceManagersExtends();
        }

        private void LoadFromSpecificPath(FactoryTypeLoad typeLoad)
        {
            if ((typeLoad & FactoryTypeLoad.SpecificPath) == FactoryTypeLoad.SpecificPath)
            {
                string path = ConfigurationField.SpecificPath;
                // The pattern is FilterFile plus ".dll", so "LanvoDor.*.Core" matches
                // "LanvoDor.*.Core.dll". Directory.GetFiles throws if the folder does not exist.
                string[] dllFileNames = System.IO.Directory.GetFiles(path, ConfigurationField.FilterFile + EXTENCION);

                foreach (string dllFile in dllFileNames)
                {
                    // Nothing here is caught: a file that fails to load, or whose types cannot all
                    // be read, makes the constructor throw.
                    var assembly = System.Reflection.Assembly.LoadFrom(dllFile);
                    Type[] assemblyTypes = assembly.GetTypes();

                    LoadInterfaces(assemblyTypes);
                }
            }
        }

        private void LoadFromSameAssembly(FactoryTypeLoad typeLoad)
        {
            if ((typeLoad & FactoryTypeLoad.SameAssembly) == FactoryTypeLoad.SameAssembly)
            {
                // GetExecutingAssembly is the assembly holding this class, not the caller's, so
                // plugins elsewhere are found only through SpecificPath.
                Type[] assemblyTypes = System.Reflection.Assembly.GetExecutingAssembly().GetTypes();
                LoadInterfaces(assemblyTypes);
            }
        }

        private System.Reflection.Assembly LoadAssemblyResolve(string pathAssembly)
        {
            return System.Reflection.Assembly.Load(File.ReadAllBytes(pathAssembly));
        }

        /// <summary>
        /// Called after the built-in sources are scanned; it does nothing here.
        /// </summary>
        protected virtual void LoadServiceManagersExtends() { }

        private void LoadInterfaces(Type[] assemblyTypes)
        {
            Parallel.ForEach(assemblyTypes, type =>
            {
                if (type.GetInterface(typeof(T).ToString()) != null)
                {
                    try
                    {
                        // Types without a public parameterless constructor, abstract types and
                        // constructors that throw are written to Trace and skipped.
                        object pluginInstance = Activator.CreateInstance(type);
                        if (pluginInstance is IPluggin)
                        {
                            // A repeated PluginID keeps the first type added; with parallel
                            // iteration, which type that is is not fixed.
                            _serviceManagers.TryAdd(((IPluggin)pluginInstance).PluginID, type);
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine(ex);
                    }

                }
            });
        }

        public IPluggin Create(string PluginID, object[] parameters = null)
        {
            // An unknown ID gives the default pair with a null Value, so Create returns null.
            var pluginType = _serviceManagers.FirstOrDefault(x => x.Key == PluginID);
            IPluggin result = null;

            if (pluginType.Value != default(Type))
            {
                // Null parameters select the parameterless constructor; the instance made while
                // loading is not reused.
                result = Activator.CreateInstance(pluginType.Value, parameters) as IPluggin;
            }

            return result;
        }
    }
}
