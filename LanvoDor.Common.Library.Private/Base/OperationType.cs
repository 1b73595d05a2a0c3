/*
 * Names the five CRUD operation kinds that RecordBase records per call.
 */
namespace LanvoDor.Common.Library.Private.Base
{
    public enum OperationType
    {
        /// <summary>
        /// Value zero, so an unset OperationType reads as Create.
        /// </summary>
        Create,
        Update,
        Get,
        GetAll,
        Delete
    }
}
