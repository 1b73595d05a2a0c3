/*
 * Contract for exception types that supply a base message and build BaseException instances from a
 * calling method, optionally with an inner exception or message.
 */
using System;
using System.Reflection;

namespace LanvoDor.Common.ManageException
{
    public interface IBaseException
    {
        string baseMessage { get; }

        BaseException getDefault(MethodBase methodBase, Exception innerException);

        BaseException getDefault(MethodBase methodBase, string message);

        BaseException getDefault(MethodBase methodBase);
    }
}
