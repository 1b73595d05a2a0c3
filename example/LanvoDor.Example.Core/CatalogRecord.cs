using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Library.Private.Base;

namespace LanvoDor.Example.Core
{
    /// <summary>
    /// Catálogo del servicio de ejemplo; su repositorio es el plugin "Catalog" + StorageRepositorySource.
    /// </summary>
    public class CatalogRecord : CatalogBase<CatalogEntity>
    {
        public const string REPOSITORY_NAME = "Catalog";

        protected override string GetRepositoryName() => REPOSITORY_NAME;
    }
}
