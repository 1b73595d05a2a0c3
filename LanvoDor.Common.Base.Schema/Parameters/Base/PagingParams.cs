using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LanvoDor.Common.Base.Schema.Parameters.Base
{
	[DataContract]
	public class PagingParams
	{
		/// <summary>
		/// By default this asks for page 1 with PageSize 0, meaning every record, and no ordering.
		/// </summary>
		public PagingParams()
		{
			PageNumber = 1;
			PageSize = 0;
			OrderParams = new List<OrderParams>();
		}
		/// <summary>
		/// orderParams is stored as given. Passing null leaves OrderParams null rather than empty.
		/// </summary>
		public PagingParams(int pageSize, int pageNumber, IList<OrderParams> orderParams)
		{
			PageSize = pageSize;
			PageNumber = pageNumber;
			OrderParams = orderParams;
		}
		/// <summary>
		/// El tamaño de página, 0 corresponde a todos los registros disponibles.
		/// </summary>
		[DataMember]
		public int PageSize { get; set; }
		/// <summary>
		/// El número de página.
		/// </summary>
		[DataMember]
		public int PageNumber { get; set; }
		/// <summary>
		/// El orden a aplicar.
		/// </summary>
		[DataMember]
		public IList<OrderParams> OrderParams { get; set; }
	}
}
