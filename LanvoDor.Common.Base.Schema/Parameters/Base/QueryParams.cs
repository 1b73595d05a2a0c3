/*
 * Query text plus paging settings, layered on IdentityWorkParams so each query also carries an
 * identity-work ID and a resource ID.
 */
using System;
using System.Runtime.Serialization;

namespace LanvoDor.Common.Base.Schema.Parameters.Base
{
	/// <summary>
	/// Representa los parámetros base para una consulta por query y paginado.
	/// </summary>
	[DataContract]
	public class QueryParams : IdentityWorkParams
    {
        public QueryParams() 
        {
            this.PagingParams = new PagingParams();
        }

        public QueryParams(Guid identityWorkID, string query = null, PagingParams pagingParams = null)
            : base(identityWorkID) 
        {
            this.Query = query;
            // Either constructor leaves PagingParams non-null. A null argument becomes page 1 with
            // size 0, meaning all records, and an empty ordering list.
            this.PagingParams = pagingParams == null ? new PagingParams() : pagingParams;
        }

		[DataMember]
		public string Query { get; set; }
		[DataMember]
		public PagingParams PagingParams { get; set; }
	}
}
