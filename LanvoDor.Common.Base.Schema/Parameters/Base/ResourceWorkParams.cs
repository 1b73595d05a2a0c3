using System;
using System.Runtime.Serialization;

namespace LanvoDor.Common.Base.Schema.Parameters.Base
{
	/// <summary>
	/// Representa los parámetros base para un recurso determinado de control.
	/// </summary>
	[DataContract]
	public class ResourceWorkParams
	{
		public ResourceWorkParams()
		{
		}
		public ResourceWorkParams(Guid resourceID)
		{
			ResourceID = resourceID;
		}
		/// <summary>
		/// This copies only ResourceID from the source. A null _params throws a
		/// NullReferenceException.
		/// </summary>
		public ResourceWorkParams(ResourceWorkParams _params)
		{
			ResourceID = _params.ResourceID;
		}
		/// <summary>
		/// El id dado al nombre de la pantalla.
		/// </summary>
		/// <remarks>
		/// Los Resources definen los permisos que otorga la empresa a sus clientes.
		/// Si no se tiene el permiso por el Resource en el identity entonces
		/// no se podrá realizar la acción para el resource especificado.
		/// </remarks>
		[DataMember]
		public Guid ResourceID { get; set; }
	}
}
