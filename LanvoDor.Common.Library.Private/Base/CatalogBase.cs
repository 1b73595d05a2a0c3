using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.ManageException.Exceptions;
using LanvoDor.Common.Library.Private.Standar;

namespace LanvoDor.Common.Library.Private.Base
{
    /// <summary>
    /// Clase que implementa la logica general de un catalogo
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class CatalogBase<T> : RecordBase<T> where T : CatalogEntity
    {
        /// <summary>
        /// Mensaje si el nombre esta vacio
        /// </summary>
        public const string MSG_ERROR_CATALOG_NAME_EMPTY = "El nombre no puede estar vacío";
        /// <summary>
        /// Mensaje si el nombre esta duplicado
        /// </summary>
        public const string MSG_ERROR_CATALOG_NAME_DUPLICATE = "El nombre ya está registrado";

        /// <summary>
        /// Metodo para obtener por nombre
        /// </summary>
        /// <param name="name"></param>
        /// <param name="isPartial"></param>
        /// <returns></returns>
        public virtual List<T> GetByName(string name, bool isPartial = false)
        {
            // The predicate is typed as an expression tree rather than a Func because it is handed
            // to repository.Find.
            Expression<Func<T, bool>> predicate;
            if (isPartial)
            {
                // This is a substring match on Name. Under string.Contains an empty name is found
                // in every non-null Name, so a partial search with "" matches all such records.
                predicate = sus => sus.Name.Contains(name);
            }
            else
            {
                // This is an exact equality match and the default when isPartial is omitted.
                // ValidateName relies on that default, so only identical names count as
                // duplicates.
                predicate = sus => sus.Name == name;
            }
            // The caller receives whatever list Find returns. Nothing here sorts, trims or
            // deduplicates the result.
            return this.repository.Find(predicate);
        }

        /// <summary>
        /// Metodo para validar el name
        /// </summary>
        /// <param name="objectToCreate"></param>
        protected virtual void ValidateName(T objectToCreate)
        {
            //validamos
            if (string.IsNullOrEmpty(objectToCreate.Name))
            {
                // Null and empty names are rejected before the lookup. A name made only of spaces
                // is neither null nor empty, so it passes this check and goes on to the duplicate
                // search.
                ManagerException.Throw<CatalogException>(MethodBase.GetCurrentMethod(), MSG_ERROR_CATALOG_NAME_EMPTY);
            }

            //buscamos el catálogo con el mismo nombre
            T catalog = this.GetByName(objectToCreate.Name).FirstOrDefault();

            // Only the first record returned by the exact-name lookup is examined. A null result
            // means no stored record has this name.
            if (catalog != null)
            {
                // A match whose ID equals the object's own ID is the same record and is not
                // treated as a duplicate. For example, a stored record with ID 5 named "Norte":
                // validating ID 5 as "Norte" passes, while validating ID 7 as "Norte" fails.
                if (objectToCreate.ID != catalog.ID)
                {
                    // This is reached only when a different record already holds exactly this
                    // name.
                    ManagerException.Throw<CatalogException>(MethodBase.GetCurrentMethod(), MSG_ERROR_CATALOG_NAME_DUPLICATE);
                }
            }
        }

        /// <summary>
        /// Método que implementa logica adicional después de crear o actualizar los objetos
        /// </summary>
        /// <param name="objectToCreate"></param>
        protected sealed override void AfterCreateUpdateRecord(List<T> objectToCreate)
        {
            // AfterCreateUpdateRecord is sealed here, so subclasses can only add post-create or
            // post-update logic through AfterCreatecUpdateCatalog. Dropping this call would
            // silently skip every subclass override of that hook.
            this.AfterCreatecUpdateCatalog(objectToCreate);
        }

        /// <summary>
        /// Método que implementa logica adicional del catálogo después de crear o actualizar los objetos
        /// </summary>
        /// <param name="objectToCreate"></param>
        protected virtual void AfterCreatecUpdateCatalog(List<T> objectToCreate)
        {
        }

        #region Validaciones
        /// <summary>
        /// Método que valida el objeto antes de crearlo
        /// </summary>
        /// <param name="objectToCreate"></param>
        protected override void ValidationCreate(T objectToCreate)
        {
            // The empty and duplicate name rules reach creation only through this override. A
            // subclass that overrides ValidationCreate without calling base loses both checks.
            this.ValidateName(objectToCreate);
        }
        #endregion

        #region Set
        /// <summary>
        /// Método que implementa logica adicional de la capa de acceso a datos sobre los datos que va a setear al objecto en las propiedades de Creación
        /// </summary>
        /// <param name="objectToCreate"></param>
        /// <returns></returns>
        protected override T SetDataCreation(T objectToCreate)
        {
            // CreationDate is always overwritten with the date from PlatformStandar. Any value the
            // caller set on the object before creation is discarded.
            objectToCreate.CreationDate = new PlatformStandar().GetDate();
            // The same instance is returned after being changed in place, not a copy.
            return objectToCreate;
        }

        /// <summary>
        /// Método que implementa logica adicional de la capa de acceso a datos sobre los datos que va a setear al objecto en las propiedades de Actualización
        /// </summary>
        /// <param name="objectToCreate"></param>
        /// <returns></returns>
        protected override T SetDataUpdate(T objectToCreate)
        {
            // On update nothing is stamped or changed. Every field, including CreationDate, stays
            // exactly as the caller supplied it.
            return objectToCreate;
        }
        #endregion
    }
}
