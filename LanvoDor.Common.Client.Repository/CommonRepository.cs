/*
 * Walks the current call stack and reports whether it passes through any of three specific
 * class-and-method pairs.
 */
using System.Linq;
using System.Diagnostics;

namespace LanvoDor.Common.Client.Repository
{
    public class CommonRepository
    {
        public static bool IsMethodWithoutValidation()
        {
            StackTrace stackTrace = new StackTrace();

            // Frames match on the simple method name and the simple name of the reflecting type,
            // so namespaces are ignored.
            StackFrame callingFrame1 = stackTrace.GetFrames().FirstOrDefault(f => f.GetMethod().Name == "GetFromIdentity" && f.GetMethod().ReflectedType.Name == "ResourceServicePermissionManager");
            StackFrame callingFrame2 = stackTrace.GetFrames().FirstOrDefault(f => f.GetMethod().Name == "GetIdentityPermissions" && f.GetMethod().ReflectedType.Name == "PermissionsValidator");
            StackFrame callingFrame3 = stackTrace.GetFrames().FirstOrDefault(f => f.GetMethod().Name == "GetIdentityRelationships" && f.GetMethod().ReflectedType.Name == "IdentityManager");

            // A match on any one of the three pairs is enough to return true.
            return callingFrame1 != null || callingFrame2 != null || callingFrame3 != null;
        }
    }
}
