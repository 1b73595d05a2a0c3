using LanvoDor.Common.Library.Public.Exceptions;
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace LanvoDor.Common.Library.Public
{
    /// <summary>
    /// Código de las excepciones: hash hexadecimal del tipo que declara el método y de su firma.
    /// </summary>
    public static class HashUtils
    {
        public static string getHash(MethodBase methodBase)
        {
            if (methodBase == null)
            {
                throw new HashException(ExceptionMessage.HASH_NULL_METHOD);
            }
            string signature = methodBase.DeclaringType?.FullName + "." + methodBase.ToString();
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(signature)));
        }
    }
}
