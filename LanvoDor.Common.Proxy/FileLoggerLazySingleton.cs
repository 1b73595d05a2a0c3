/*
 * Provides one shared BaseFileLogger for the process, built the first time Instance is read; the
 * empty static constructor keeps the runtime from creating the nested holder's field any earlier.
 */
namespace LanvoDor.Common.Proxy
{
    public class FileLoggerLazySingleton : BaseFileLogger
    {
        private class Singleton
        {
            static Singleton()
            {
            }

            internal static readonly FileLoggerLazySingleton instance = new FileLoggerLazySingleton();
        }

        private FileLoggerLazySingleton() : base()
        {
        }

        public static FileLoggerLazySingleton Instance
        {
            get
            {
                return Singleton.instance;
            }
        }
    }
}
