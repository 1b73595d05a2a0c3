using System;
using System.IO;
using System.Reflection;

namespace LanvoDor.Common.Library.Public.Factory
{
    /// <summary>
    /// Defaults: scan both the executing assembly and every .dll in the assembly's own folder.
    /// </summary>
    public class FactoryConfigurationDefault : IFactoryConfiguration
    {
        private string SpecificPathField = GetDefaultPath();

        public virtual string FilterFile
        {
            get { return "*"; }
        }

        public virtual FactoryTypeLoad TypeLoad
        {
            get { return FactoryTypeLoad.SameAssembly | FactoryTypeLoad.SpecificPath; }
        }

        public virtual string SpecificPath
        {
            get { return SpecificPathField; }
        }

        public static string GetDefaultPath()
        {
            // The directory comes from the escaped code base URI. UnescapeDataString restores
            // escaped characters such as spaces, keeping a "+" as it is, and the prefix left from
            // the URI form is removed: "file:\" on Windows, "file:" before the leading "/"
            // elsewhere.
            string result = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().EscapedCodeBase);
            result = Uri.UnescapeDataString(result);

            return result.Replace("file:\\", "").Replace("file:", "");
        }

        public static string GetAssemblyPath(Assembly assembly)
        {
            return System.IO.Path.GetDirectoryName(assembly.Location);
        }
    }
}
