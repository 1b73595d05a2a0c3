/*
 * Holds the header names, content type prefix, obsolete-attribute messages and log texts used by
 * the proxy classes. Since these are const, their values are copied into calling assemblies at
 * compile time, so changing one needs those assemblies rebuilt.
 */
namespace LanvoDor.Common.Proxy
{
    public class ServiceHelperConstants
    {
        /// <summary>
        /// ServiceHelper combines this with "/json" or "/xml" to form the Content-Type.
        /// </summary>
        public const string postFix = "application";
        public const string authorizationHeaderTitle = "Authorization";
        public const string serviceNotFound = "El servicio {0} no existe.";
        /// <summary>
        /// Header for the per-call transaction key; ServiceHelper sends it even when empty.
        /// </summary>
        public const string transactionHeaderTitle = "TransactionKey";
        public const string obsoleteTextRestHelper = "El método utilizado es obsoleto, utilizar la clase ServiceHelper";
        public const string obsoleteTextServiceHelper = "El método utilizado es obsoleto, utilizar la clase ServiceHelper.CallRestService (CallServiceParams serviceParams)";
        //Constantes agregadas para el log
        public const string initialTime = " Inicio de la petición.";
        public const string serviceURL = " URL del servicio: ";
        public const string jsonObject=" Json: ";
        public const string callTime=" Tiempo de la llamada: ";
        public const string seprationText = "----------------------------------------------------";
        public const string exceptionText=" Excepción: ";
        /// <summary>
        /// "HH" is the 24-hour clock, so morning and evening times differ without an AM/PM marker.
        /// </summary>
        public const string dateTimeFormat = "dd-MM-yyyy HH:mm:ss.fff";
        public const string headerLogText = "--------- Bitacora local -----------------";
        public const string userLogText = "Usuario: ";
        public const string hostnameLogText="Hostname: ";
        public const string osUserLogText = "OS utilizado: ";
        /// <summary>
        /// Starts with a backslash; on Windows, Path.Combine treats such a second argument as
        /// rooted and drops the first path.
        /// </summary>
        public const string defaultLogForlder = "\\LogLanvoDor";
        public const string defaultExtensionLog = ".txt";
        /// <summary>
        /// Same day pattern BaseFileLogger uses to find and name the day's file, LogLanvoDor plus
        /// this date plus .txt.
        /// </summary>
        public const string dayFormatLog = "dd-MM-yyyy";
        public const string LocalLoggerKey = "LocalLogger";
    }
}
