/*
 * Every Create call returns the same shared logger object.
 */
namespace LanvoDor.Common.Proxy
{
    public class LazySingletonFileLoggerFactory : IFileLoggerFactory
    {
        public IFileLogger Create()
        {
            return FileLoggerLazySingleton.Instance;
        }
    }
}
