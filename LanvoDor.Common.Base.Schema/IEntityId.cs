using System;

namespace LanvoDor.Common.Base.Schema
{
    /// <summary>
    /// Define que es una entidad con ID
    /// </summary>
    public interface IEntityId<T> where T : IComparable
    {
        /// <summary>
        /// ID de la entidad
        /// </summary>
        T ID { get; set; }   
    }
}
