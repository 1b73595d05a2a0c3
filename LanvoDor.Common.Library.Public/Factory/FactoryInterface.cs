namespace LanvoDor.Common.Library.Public.Factory
{
    /// <summary>
    /// Interface class for every FactoryConfiguration
    /// </summary>
    public interface IFactoryConfiguration
    {
        /// <summary>
        /// Type of assembly loading 
        /// </summary>
        FactoryTypeLoad TypeLoad { get; }

        /// <summary>
        /// Filter file for filter specific path
        /// </summary>
        string FilterFile { get; }

        /// <summary>
        /// When Type of FactoryTypeLoad is SpecificPath 
        /// it is necessary filter in a new path
        /// </summary>
        string SpecificPath { get; }
    }

    /// <summary>
    /// For factory every plugin must implement this interface
    /// </summary>
    public interface IPluggin
    {
        /// <summary>
        /// Every class
        /// </summary>
        string PluginID { get; }
    }

}
