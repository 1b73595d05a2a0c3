using System;
using System.Runtime.Serialization;

namespace LanvoDor.Common.Base.Schema.Parameters.Base
{
	/// <summary>
	/// Representa el registro de ActionWork
	/// </summary>
	[DataContract]
	public class IdentityWorkParams : ResourceWorkParams
	{
		public IdentityWorkParams()
		{ }
		public IdentityWorkParams(Guid identityID)
		{
			IdentityWorkID = identityID;
		}
		/// <summary>
		/// The copy constructor copies only IdentityWorkID. ResourceID keeps its default unless it
		/// is set afterwards.
		/// </summary>
		public IdentityWorkParams(IdentityWorkParams _params)
		{
			IdentityWorkID = _params.IdentityWorkID;
		}
		/// <summary>
		/// Id del registro con información sobre la acción realizada por el usuario con determinada entidad (Obtiene o establece el id del IdentityWork)
		/// </summary>
		/// <remarks>Obligatorio para instanciar objeto actionworkparams</remarks>
		[DataMember]
		public Guid IdentityWorkID { get; set; }
	}
}
