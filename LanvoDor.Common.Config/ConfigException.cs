using System;

namespace LanvoDor.Common.Config
{
    /// <summary>
    /// Excepcion personalizada para errores detectados en libreria de config
    /// </summary>
    public class ConfigException : Exception
    {
        public ConfigException(string message)
            :base(message)
        { 
        }

        /// <summary>
        /// Wraps a lower-level failure, as the Azure provider does when a setting lookup throws,
        /// keeping the cause as the inner exception.
        /// </summary>
        public ConfigException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
