namespace LanvoDor.Common.Library.Public.Factory
{
    /// <summary>
    /// Scans only the default folder, matching LanvoDor.*.Core.dll, and skips the executing
    /// assembly.
    /// </summary>
    public class FactoryConfigurationRepository : FactoryConfigurationDefault
    {
        public override string FilterFile
        {
            get { return "LanvoDor.*.Core"; }
        }

        public override FactoryTypeLoad TypeLoad
        {
            get { return FactoryTypeLoad.SpecificPath; }
        }

    }
}
