namespace LanvoDor.Common.Config
{
    /// <summary>
    /// IConfigProvider: Encapsula la forma,método,ruta, etc. del acceso de un valor de "key settings". 
    /// </summary>
    public interface IConfigProvider
    {
        /// <summary>
        /// Asigna el valor del entorno de ejecución del AppConfiguration
        /// </summary>
        /// <param name="domain"></param>
        void SetCurrentDomain(string domain);

        /// <summary>
        /// Obtiene el valor de la llave especificada utilizando la seccion
        /// appsettings por defecto.
        /// </summary>
        /// <param name="key">nombre de la llave solicitada</param>
        /// <returns>Valor especificado</returns>
        string GetValue(string key);

        /// <summary>
        /// Valida el acceso o posibilidad de lectura de parametros validos 
        /// </summary>
        /// <returns></returns>
        bool ValidateProvider();

        /// <summary>
        /// Configuración actual del proveedor
        /// </summary>
        /// <returns></returns>
        object GetAppSettings();
    }
}
