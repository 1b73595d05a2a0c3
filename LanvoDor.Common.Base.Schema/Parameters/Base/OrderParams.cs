/*
 * Names one property to sort by and its direction, and the only constructor overwrites Ascending's
 * initial value of true.
 */
using System.Runtime.Serialization;

namespace LanvoDor.Common.Base.Schema.Parameters.Base
{
	[DataContract]
	public class OrderParams
	{
		public OrderParams(string property, bool ascending)
		{
			Property = property;
			Ascending = ascending;
		}
		[DataMember]
		public string Property { get; set; }
		[DataMember]
		public bool Ascending = true;
	}
}
