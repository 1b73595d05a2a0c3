/*
 * Abstract base that gives derived types an authorization header, transaction key and identity id,
 * all serialized as data members.
 */
using System;
using System.Runtime.Serialization;


namespace LanvoDor.Platform.Core.Common.Core
{
    [Serializable]
    [DataContract]
    public abstract class CoreBase
    {
        public CoreBase()
        {
        }

        private const string strSesionTitle = "Authorization";
        private const string TransactionHeaderTitle = "TransactionKey";

        #region Properties

        /// <summary>
        /// Under DataContract, only members marked DataMember are serialized, so these three
        /// properties make up the whole contract.
        /// </summary>
        [DataMember]
        public string AuthorizationHeader { get; set; }

        [DataMember]
        public Guid TransactionKey { get; set; }

        [DataMember]
        public Guid IdentityId { get; set; }

        #endregion Properties
    }
}
