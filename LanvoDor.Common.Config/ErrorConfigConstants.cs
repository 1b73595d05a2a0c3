/*
 * Message templates that the providers and ConfigManager put into ConfigException; INVALID_KEY
 * takes the key as {0} and the provider label as {1}.
 */
namespace LanvoDor.Common.Config
{
    public class ErrorConfigConstants
    {
        public const string INVALID_EXPRESSION_INSTANCE = "La instancia {0} no pudo ser creada correctamente.";
        public const string INVALID_KEY = "El key/setting especificado {0}, no existe o no tiene asignado ningun valor. Proveedor: {1}";
        public const string INACCESIBLE_PROVIDER = "El proveedor no puede acceder a su espacio de persistencia o no encuentra su llave de configuración.";
        public const string AZURE_ENVIRONMENT_ERROR = "Ocurrio un problema con el proveedor de azure";
    }
}
