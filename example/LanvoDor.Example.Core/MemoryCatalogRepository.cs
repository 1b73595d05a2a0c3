/*
 * Keeps catalog entities in one process-wide list and answers each repository call against it,
 * taking a lock on that list for every read or write. Find copies the stored items of the
 * requested type under the lock, then filters, orders with a Dynamic LINQ string and pages that
 * copy. The other Find overloads and FindAll forward to it, without paging where no page is given.
 * Update and Delete match records by ID, and the includes and identityWorkID arguments go unused.
 */
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public.Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;

namespace LanvoDor.Example.Core
{
    /// <summary>
    /// Plugin de repositorio en memoria, como el que un servicio entrega en su LanvoDor.*.Core.dll.
    /// La factoría crea una instancia por llamada, así que los registros viven en una lista estática.
    /// </summary>
    public class MemoryCatalogRepository : IRepository<CatalogEntity>
    {
        /// <summary>
        /// It is static so records outlive each instance the factory creates. It is typed as
        /// BaseEntity so Find&lt;U&gt; and ExecuteSPReturn can pick a stored type with OfType.
        /// </summary>
        static readonly List<BaseEntity> store = new List<BaseEntity>();

        /// <summary>
        /// The setting is read on each access, so the ID follows the current
        /// StorageRepositorySource; a setting of Memory would give CatalogMemory.
        /// </summary>
        public string PluginID => CatalogRecord.REPOSITORY_NAME + ConfigManager.GetValue("StorageRepositorySource");

        public void Create(List<CatalogEntity> objectsToCreate, Guid? identityWorkID = null) => Create<CatalogEntity>(objectsToCreate);

        public void Create<U>(List<U> objectsToCreate, Guid? identityWorkID = null) where U : class
        {
            // Cast throws InvalidCastException for items that are not BaseEntity. No existing ID
            // is checked, so creating the same ID twice stores both records.
            lock (store) store.AddRange(objectsToCreate.Cast<BaseEntity>());
        }

        public List<CatalogEntity> Find(Expression<Func<CatalogEntity, bool>> predicate, string[] includes = null, Guid? identityWorkID = null) => Find(predicate, includes, 1, 0, null);

        public List<CatalogEntity> Find(Expression<Func<CatalogEntity, bool>> predicate, string[] includes, int pageNumber, int pageSize, List<OrderParams> orderParams, Guid? identityWorkID = null) => Find<CatalogEntity>(predicate, includes, pageNumber, pageSize, orderParams);

        public List<U> Find<U>(Expression<Func<U, bool>> predicate, string[] includes = null, Guid? identityWorkID = null) where U : class => Find(predicate, includes, 1, 0, null);

        public List<U> Find<U>(Expression<Func<U, bool>> predicate, string[] includes, int pageNumber, int pageSize, List<OrderParams> orderParams, Guid? identityWorkID = null) where U : class
        {
            IQueryable<U> query;
            // ToList copies the matches inside the lock, so the filtering, ordering and paging
            // that follow work on a snapshot that concurrent writes cannot change.
            lock (store) query = store.OfType<U>().ToList().AsQueryable().Where(predicate);
            if (orderParams != null && orderParams.Count > 0)
            {
                // Name ascending and StatusID descending become the Dynamic LINQ ordering "Name,
                // StatusID descending".
                query = query.OrderBy(string.Join(", ", orderParams.Select(o => o.Property + (o.Ascending ? "" : " descending"))));
            }
            if (pageSize > 0)
            {
                // With pageNumber 2 and pageSize 10, this skips 10 and takes 10. With pageNumber 1
                // it skips nothing. A pageNumber of 0 or less gives a negative skip, which Skip
                // treats as zero.
                query = query.Skip((pageNumber - 1) * pageSize).Take(pageSize);
            }
            return query.ToList();
        }

        public List<CatalogEntity> FindAll(string[] includes = null, Guid? identityWorkID = null) => Find(c => true, includes);

        public List<CatalogEntity> FindAll(string[] includes, int pageNumber, int pageSize, List<OrderParams> orderParams, Guid? identityWorkID = null) => Find(c => true, includes, pageNumber, pageSize, orderParams);

        public void Update(List<CatalogEntity> objectsToUpdate, Guid? identityWorkID = null) => Update<CatalogEntity>(objectsToUpdate);

        public void Update<U>(List<U> objectsToUpdate, Guid? identityWorkID = null) where U : class
        {
            lock (store)
            {
                foreach (BaseEntity entity in objectsToUpdate.Cast<BaseEntity>())
                {
                    // An entity whose ID is not stored is skipped without error. A match has its
                    // stored object replaced by the given one.
                    int index = store.FindIndex(s => s.ID == entity.ID);
                    if (index >= 0) store[index] = entity;
                }
            }
        }

        public void Delete(List<Guid> idsToDelete, Guid? identityWorkID = null)
        {
            // IDs that are not in the store have no effect.
            lock (store) store.RemoveAll(s => idsToDelete.Contains(s.ID));
        }

        /// <summary>
        /// Un almacén en memoria no tiene procedimientos: devuelve los X guardados cuyo ID está entre
        /// los ID de los parámetros.
        /// </summary>
        public List<X> ExecuteSPReturn<U, X>(List<U> procedureParameters, Guid? identityWorkID = null) where U : class where X : class
        {
            // Reads each parameter's ID property by reflection. That property must exist on U and
            // hold a Guid, or the call throws.
            var ids = procedureParameters.Select(p => (Guid)typeof(U).GetProperty("ID").GetValue(p)).ToList();
            lock (store) return store.Where(s => ids.Contains(s.ID)).OfType<X>().ToList();
        }
    }
}
