/*
 * Carries a catalog entry's ID, name, description and status ID as one data contract message.
 * Nothing here enforces CatalogEntity's length or required rules.
 */
using System;
using System.Runtime.Serialization;

namespace LanvoDor.Common.Base.Schema.Parameters.Base
{
	[DataContract]
	public class UpdateCatalogParams
	{
		public UpdateCatalogParams()
		{ }
		public UpdateCatalogParams(Guid id, string name, string description, int statusID)
		{
			ID = id;
			Name = name;
			Description = description;
			StatusID = statusID;
		}
		/// <summary>
		/// Id del catalogo
		/// </summary>
		[DataMember]
		public Guid ID { get; set; }
		[DataMember]
		public string Name { get; set; }
		[DataMember]
		public string Description { get; set; }
		[DataMember]
		public int StatusID { get; set; }
	}
}
