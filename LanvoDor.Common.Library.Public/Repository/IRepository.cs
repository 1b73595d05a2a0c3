/*
 * Declares the repository contract in two layers: an interface with no members that marks a type
 * as a repository plugin, and a generic one with CRUD, query and procedure methods that each take
 * an optional identityWorkID. Most operations have a form for the entity T and a generic form for
 * another class U, so one plugin can serve related types.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Library.Public.Factory;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace LanvoDor.Common.Library.Public.Repository
{
    /// <summary>
    /// Plugin de repositorio que RepositoryFactory busca en los LanvoDor.*.Core.dll.
    /// </summary>
    public interface IRepository : IPluggin
    {
    }

    /// <summary>
    /// Operaciones CRUD que RecordBase y CatalogBase delegan en el repositorio de la entidad T.
    /// </summary>
    /// <typeparam name="T">Entidad del repositorio.</typeparam>
    public interface IRepository<T> : IRepository where T : class
    {
        void Create(List<T> objectsToCreate, Guid? identityWorkID = null);

        void Create<U>(List<U> objectsToCreate, Guid? identityWorkID = null) where U : class;

        List<T> Find(Expression<Func<T, bool>> predicate, string[] includes = null, Guid? identityWorkID = null);

        /// <summary>
        /// In MemoryCatalogRepository, pageNumber counts from 1 and a pageSize of 0 turns paging
        /// off. orderParams may be null or empty for no ordering.
        /// </summary>
        List<T> Find(Expression<Func<T, bool>> predicate, string[] includes, int pageNumber, int pageSize, List<OrderParams> orderParams, Guid? identityWorkID = null);

        List<U> Find<U>(Expression<Func<U, bool>> predicate, string[] includes = null, Guid? identityWorkID = null) where U : class;

        List<U> Find<U>(Expression<Func<U, bool>> predicate, string[] includes, int pageNumber, int pageSize, List<OrderParams> orderParams, Guid? identityWorkID = null) where U : class;

        List<T> FindAll(string[] includes = null, Guid? identityWorkID = null);

        List<T> FindAll(string[] includes, int pageNumber, int pageSize, List<OrderParams> orderParams, Guid? identityWorkID = null);

        void Update(List<T> objectsToUpdate, Guid? identityWorkID = null);

        void Update<U>(List<U> objectsToUpdate, Guid? identityWorkID = null) where U : class;

        /// <summary>
        /// Deletion takes only IDs, not entities, so a caller needs no loaded object to remove a
        /// record.
        /// </summary>
        void Delete(List<Guid> idsToDelete, Guid? identityWorkID = null);

        List<X> ExecuteSPReturn<U, X>(List<U> procedureParameters, Guid? identityWorkID = null) where U : class where X : class;
    }
}
