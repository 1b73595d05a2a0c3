using System;

namespace LanvoDor.Common.Base.Schema
{
    /// <summary>
    /// Define que es una entidad asociada a un usuario y una empresa
    /// </summary>
    public interface ICompanyData
    {
        /// <summary>
        /// Lowercase names are part of the contract that every implementer shares.
        /// </summary>
        Guid user { get; set; }

        Guid company { get; set; }
    }
}
