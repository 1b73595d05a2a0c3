/*
 * Lets callers obtain an IFileLogger without constructing one themselves.
 */
namespace LanvoDor.Common.Proxy
{
    public interface IFileLoggerFactory
    {
        IFileLogger Create();
    }
}
