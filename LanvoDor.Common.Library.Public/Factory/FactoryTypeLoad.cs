using System;

namespace LanvoDor.Common.Library.Public.Factory
{
    /// <summary>
    /// Type of load assembly
    /// </summary>
    [Flags]
    public enum FactoryTypeLoad
    {
        /// <summary>
        /// Sma Assembly
        /// </summary>
        SameAssembly = 1,
        /// <summary>
        /// Specific path
        /// </summary>
        SpecificPath = 2
    }
}
