/*
 * Abstracts writing text to a log file; BaseFileLogger implements it.
 */
namespace LanvoDor.Common.Proxy
{
    public interface IFileLogger
    {
        void WriteLineToFile(string value);
    }
}
