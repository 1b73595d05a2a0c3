using System;
using System.Runtime.Serialization;

namespace LanvoDor.Common.Base.Schema.Parameters.Base
{
	/// <summary>
	/// Representa los parámetros base de un suscriptor
	/// </summary>
	[Serializable]
	[DataContract]
	public class SuscriberBaseParams
	{
		/// <summary>
		/// Id de la cola de mensajes procesado
		/// </summary>		
		[DataMember]
		public Guid? QueueMessageID { get; set; }
	}
}
