using LanvoDor.Common.Config;
using LanvoDor.Common.Config.Providers;
using System.Collections.Generic;

namespace LanvoDor.Common.Tests
{
    /// <summary>
    /// Pone un BasicConfigProvider con los pares dados como proveedor de ConfigManager.
    /// </summary>
    static class Settings
    {
        public static void Use(params string[] keyValues)
        {
            var seed = new Dictionary<string, string>();
            for (int i = 0; i < keyValues.Length; i += 2)
            {
                seed[keyValues[i]] = keyValues[i + 1];
            }
            ConfigManager.SetProvider(new BasicConfigProvider(seed));
        }
    }
}
