using LanvoDor.Common.Library.Private.Validation;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Library.Public.Factory;
using LanvoDor.Common.Library.Public.Repository;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.ManageException.Exceptions;
using Serialize.Linq.Extensions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;

namespace LanvoDor.Common.Library.Private.Base
{
    /// <summary>
    /// Base para áreas encargadas de registrar información (altas, consultas y actualizaciones todas estas operaciones se instrumentan mediante el repositorio).
    /// </summary>
    /// <typeparam name="T">Entidad usada para la operaciones CRUD.</typeparam>
    public abstract class RecordBase<T> where T : BaseEntity
    {
        public const string MSG_ERROR_RECORD_ID_EMPTY = "El ID del registro no puede estar vacio.";
        public const string MSG_ERROR_RECORD_EXPRESSION_EMPTY = "La expresion a evaluar es nula o esta vacía.";
        private OperationType operationTypeField = new OperationType();
        /// <summary>
        /// Nombre del repositorio asociado a la entidad.
        /// </summary>
        /// <returns>Nombre del repositorio.</returns>
        protected abstract string GetRepositoryName();

        /// <summary>
        /// Objeto de validacion de metodos CRUD
        /// </summary>
        protected SchemaValidation shemaValidation = new SchemaValidation();

        public RecordBase()
        {
            this.repository = RepositoryFactory<T>.CreateInstance(this.GetRepositoryName());
        }
        /// <summary>
        /// Referencia al tipo de operacion.
        /// </summary>
        protected OperationType operationType
        {
            get
            { return operationTypeField; }
        }
        /// <summary>
        /// Referencia al repositorio asociado.
        /// </summary>
        protected IRepository<T> repository { get; set; }

        /// <summary>
        /// Crea un nuevo elemento a la entidad de T.
        /// </summary>
        /// <param name="objectsToCreate">Objeto a Crear.</param>
        public void Create(List<T> objectsToCreate, Guid? identityWorkID = null)
        {
            Trace.TraceInformation("Llego a Record Base");
            this.operationTypeField = OperationType.Create;
            this.BeforeCreateUpdate(objectsToCreate);
            for (int i = 0; i < objectsToCreate.Count; i++)
            {
                var objectToCreate = objectsToCreate[i];
                objectsToCreate[i] = this.SetDataCreation(objectToCreate);
                this.ValidateBeforeCreateUpdate(objectsToCreate[i]);
                this.ValidationCreate(objectsToCreate[i]);
            }
            Trace.TraceInformation("Llego a Create repositorio");
            this.repository.Create(objectsToCreate, identityWorkID);
            this.AfterCreateUpdate(objectsToCreate);
        }

        /// <summary>
        /// Crea un nuevo elemento a la entidad de T.
        /// </summary>
        /// <typeparam name="U">Entidad a guardar.</typeparam>
        /// <param name="objectsToCreate">Objeto a Crear.</param>
        public void Create<U>(List<U> objectsToCreate, Guid? identityWorkID = null) where U : BaseEntity
        {
            this.operationTypeField = OperationType.Create;
            objectsToCreate.IsNotANullOrEmptyList("La lista se encuentra nula o vacía.");
            this.repository.Create<U>(objectsToCreate, identityWorkID);
        }

        /// <summary>
        /// Obtiene un registro por Id
        /// </summary>
        /// <param name="IdEntity">Id del registro a editar.</param>
        /// <param name="objectsToInclude">Información a incluir en el segundo nivel de la entidad</param>
        public virtual T GetById(Guid IdEntity, string[] objectsToInclude = null, Guid? identityWorkID = null)
        {
            this.operationTypeField = OperationType.Get;
            IdEntity.MustNotBeNullOrEmpty<RecordException>(MSG_ERROR_RECORD_ID_EMPTY);
            return this.repository.Find(c => c.ID == IdEntity, objectsToInclude, identityWorkID: identityWorkID).FirstOrDefault();
        }

        /// <summary>
        /// Obtiene los registros por la lista de Id's
        /// </summary>
        /// <param name="entitiesIds">Lista de Ids a obtener</param>
        /// <param name="includes">Nombres de las entidades initerdependientes a incluir.</param>
        /// <returns>Elementos asociados en la lista</returns>
        public virtual List<T> GetById(IList<Guid> entitiesIds, string[] includes = null, Guid? identityWorkID = null)
        {
            this.operationTypeField = OperationType.Get;
            entitiesIds.IsNotANullOrEmptyList("La lista no puede estar vacía.");
            return this.repository.Find(c => entitiesIds.Contains(c.ID), includes, identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Consulta los valores de una tabla que cumplan la expresion recibida como parametro
        /// </summary>
        /// <param name="expStrToGet">Expresión para generar predicado</param>
        public virtual List<T> Find(string expStrToGet, string[] objectsToInclude = null, Guid? identityWorkID = null)
        {
            this.operationTypeField = OperationType.Get;
            ValidateExpression(expStrToGet);
            var deserializeExpression = JsonSerializer.DeserializeObjectNewtonsoft<Serialize.Linq.Nodes.ExpressionNode>(expStrToGet);
            var predicate = deserializeExpression.ToBooleanExpression<T>();
            return this.repository.Find(predicate, objectsToInclude, identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Consulta los valores de una tabla que cumplan la expresion recibida como parametro
        /// </summary>
        /// <param name="expStrToGet">Expresión para generar predicado</param>
        /// <param name="paging">Modelo con las primeras consideraciones de paginado 
        ///                             ->Número de página a consultar
        ///                             -> Número de registros por página
        ///                             -> Parámetros de ordenaminto en una lista ordenada</param>
        public virtual List<T> Find(string expStrToGet, PagingParams paging, string[] objectsToInclude = null, Guid? identityWorkID = null)
        {
            this.operationTypeField = OperationType.Get;
            ValidateExpression(expStrToGet);
            var deserializeExpression = JsonSerializer.DeserializeObjectNewtonsoft<Serialize.Linq.Nodes.ExpressionNode>(expStrToGet);
            var predicate = deserializeExpression.ToBooleanExpression<T>();
            paging = paging is null ? new PagingParams() : paging;
            paging.OrderParams = paging.OrderParams != null ? paging.OrderParams : new List<OrderParams>();
            return this.repository.Find(predicate, objectsToInclude, paging.PageNumber, paging.PageSize,
                                       paging.OrderParams.ToList(), identityWorkID);
        }

        /// <summary>
        /// Consulta los valores de una tabla que cumplan la expresion recibida como parametro
        /// </summary>
        /// <typeparam name="U">Entidad o tipo de dato que regresa.</typeparam>
        /// <param name="expStrToGet">Expresión para generar predicado</param>
        public virtual List<U> Find<U>(string expStrToGet, string[] objectsToInclude = null, Guid? identityWorkID = null) where U : BaseEntity
        {
            this.operationTypeField = OperationType.Get;
            ValidateExpression(expStrToGet);
            var deserializeExpression = JsonSerializer.DeserializeObjectNewtonsoft<Serialize.Linq.Nodes.ExpressionNode>(expStrToGet);
            var predicate = deserializeExpression.ToBooleanExpression<U>();
            return this.repository.Find<U>(predicate, objectsToInclude, identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Consulta los valores de una tabla que cumplan la expresion recibida como parametro
        /// </summary>
        /// <typeparam name="U">Entidad o tipo de dato que regresa.</typeparam>
        /// <param name="expStrToGet">Expresión para generar predicado</param>
        /// <param name="paging">Modelo con las primeras consideraciones de paginado 
        ///                             -> Número de página a consultar
        ///                             -> Número de registros por página
        ///                             -> Parámetros de ordenaminto en una lista ordenada</param>
        public virtual List<U> Find<U>(string expStrToGet, PagingParams paging, string[] objectsToInclude = null, Guid? identityWorkID = null) where U : BaseEntity
        {
            this.operationTypeField = OperationType.Get;
            ValidateExpression(expStrToGet);
            var deserializeExpression = JsonSerializer.DeserializeObjectNewtonsoft<Serialize.Linq.Nodes.ExpressionNode>(expStrToGet);
            var predicate = deserializeExpression.ToBooleanExpression<U>();
            paging = paging is null ? new PagingParams() : paging;
            paging.OrderParams = paging.OrderParams != null ? paging.OrderParams : new List<OrderParams>();
            return this.repository.Find<U>(predicate, objectsToInclude, paging.PageNumber, paging.PageSize,
                                       paging.OrderParams.ToList(), identityWorkID);
        }

        /// <summary>
        /// Consulta todos los elementos en la entidad.
        /// </summary>
        public virtual List<T> GetAll(string[] objectsToInclude = null, Guid? identityWorkID = null)
        {
            this.operationTypeField = OperationType.GetAll;
            return this.repository.FindAll(objectsToInclude, identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Consulta todos los elementos en la entidad.
        /// </summary>
        /// <param name="paging">Modelo con las primeras consideraciones de paginado 
        ///                             -> Número de página a consultar
        ///                             -> Número de registros por página
        ///                             -> Parámetros de ordenaminto en una lista ordenada</param>
        public virtual List<T> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid? identityWorkID = null)
        {
            this.operationTypeField = OperationType.GetAll;
            paging = paging is null ? new PagingParams() : paging;
            paging.OrderParams = paging.OrderParams != null ? paging.OrderParams : new List<OrderParams>();
            return this.repository.FindAll(objectsToInclude, paging.PageNumber, paging.PageSize,
                                       paging.OrderParams.ToList(), identityWorkID);
        }

        /// <summary>
        /// Actualiza un registro recibido como parámetro.
        /// </summary>
        /// <param name="objectToUpdate">Registro a actualizar.</param>
        public virtual void Update(List<T> objectToUpdate, Guid? identityWorkID = null)
        {
            this.operationTypeField = OperationType.Update;
            this.BeforeCreateUpdate(objectToUpdate);
            for (int i = 0; i < objectToUpdate.Count; i++)
            {
                var objectToCreate = objectToUpdate[i];
                this.ValidateBeforeCreateUpdate(objectToCreate);
                objectToUpdate[i] = this.SetDataUpdate(objectToCreate);
            }
            this.repository.Update(objectToUpdate, identityWorkID: identityWorkID);
            this.AfterCreateUpdate(objectToUpdate);
        }

        /// <summary>
        /// Actualiza una entidad eh registro recibidos como parámetro.
        /// </summary>
        /// <typeparam name="U">Entidad a modificar.</typeparam>
        /// <param name="objectToUpdate">Registro a actualizar.</param>
        public virtual void Update<U>(List<U> objectToUpdate, Guid? identityWorkID = null) where U : BaseEntity
        {
            this.operationTypeField = OperationType.Update;
            objectToUpdate.IsNotANullOrEmptyList("La lista se encuentra nula o vacía.");
            this.repository.Update<U>(objectToUpdate, identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Elimina un registro
        /// </summary>
        /// <param name="IdEntity">Id del registro a borrar.</param>
        public virtual void Delete(List<Guid> IdEntity, Guid? identityWorkID = null)
        {
            this.operationTypeField = OperationType.Delete;
            this.BeforeDelete(IdEntity);
            this.repository.Delete(IdEntity, identityWorkID: identityWorkID);
            this.AfterDelete(IdEntity);
        }


        /// <summary>
        /// Ejecuta un procedimiento descrito en el repositorio .
        /// </summary>
        /// <typeparam name="U">parámetros del procedimiento.</typeparam>
        /// <typeparam name="X">Entidad a devolver.</typeparam>
        /// <param name="procedureParameters">Parametros del procedimiento.</param>
        /// <returns>Entidad a retornar.</returns>
        public virtual List<X> ExecuteSPReturn<U, X>(List<U> procedureParameters, Guid? identityWorkID = null) where U : class where X : class
        {
            procedureParameters.IsNotANullOrEmptyList("La lista se encuentra nula o vacía.");
            return this.repository.ExecuteSPReturn<U, X>(procedureParameters, identityWorkID);
        }

        /// <summary>
        /// Realiza validaciones a las operaciones Crear.
        /// </summary>
        /// <param name="objectToCreate">Registro a validar.</param>
        protected virtual void ValidationCreate(T objectToCreate)
        {

        }

        /// <summary>
        /// Realiza al final de Crear una operacion.
        /// </summary>
        /// <param name="objectToCreate">Registro a actualizar.</param>
        protected virtual void AfterCreateUpdateRecord(List<T> objectToCreate)
        {

        }

        /// <summary>
        /// Realiza al final de Crear una operacion.
        /// </summary>
        /// <param name="objectToCreate">Registro a actualizar.</param>
        protected void AfterCreateUpdate(List<T> objectToCreate)
        {
            this.AfterCreateUpdateRecord(objectToCreate);
        }

        /// <summary>
        /// Actualiza valores a la entidad de T.
        /// </summary>
        /// <param name="objectToCreate">Registro a actualizar.</param>
        protected virtual T SetDataCreation(T objectToCreate)
        {
            return objectToCreate;
        }

        /// <summary>
        /// Actualiza los datos previos a la actualización de la entidad de T
        /// </summary>
        /// <param name="objectToCreate">Registro a Actualizar.</param>
        protected virtual T SetDataUpdate(T objectToCreate)
        {
            return objectToCreate;
        }

        /// <summary>
        /// Realiza validaciones para eliminar una entidad de T.
        /// </summary>
        /// <param name="IdEntity">Registro a Eliminar.</param>
        protected virtual void BeforeDelete(List<Guid> IdEntity)
        {
            IdEntity.IsNotANullOrEmptyList("La lista se encuentra nula o vacía.");
            Guids.AreUniqueAndNotEmpty<RecordException>("Se ingresaron uno o más identificadores repetidos y/o vacíos", IdEntity.ToArray());
        }

        /// <summary>
        /// Realiza operaciones despues de eliminar un registro.
        /// </summary>
        /// <param name="IdEntity">Registro a eliminar.</param>
        protected virtual void AfterDelete(List<Guid> IdEntity)
        {

        }

        /// <summary>
        /// Realiza validaciones y operaciones basicas al inicio de Crear y Actualizar.
        /// </summary>
        /// <param name="objectsToCreate">Registro a validar.</param>
        protected virtual void BeforeCreateUpdate(List<T> objectsToCreate)
        {
            objectsToCreate.IsNotANullOrEmptyList("La lista se encuentra nula o vacía.");
            Guids.AreUniqueAndNotEmpty<RecordException>("Se ingresaron uno o más identificadores repetidos y/o vacíos", objectsToCreate.Select(p => p.ID).ToArray());
        }

        /// <summary>
        /// Realiza una validacion por registro en las operaciones de crear y actualizar.
        /// </summary>
        /// <param name="objectToCreate">Registro a validar.</param>
        private void ValidateBeforeCreateUpdate(T objectToCreate)
        {
            objectToCreate.ID.MustNotBeNullOrEmpty<RecordException>(MSG_ERROR_RECORD_ID_EMPTY);
        }

        /// <summary>
        /// Realiza la validación de la expresion descrita para consultar registros en la entidad de T.
        /// </summary>
        /// <param name="expStrToGet">Expresión.</param>
        private static void ValidateExpression(string expStrToGet)
        {
            if (string.IsNullOrEmpty(expStrToGet))
            {
                ManagerException.Throw<RecordException>(System.Reflection.MethodBase.GetCurrentMethod(), MSG_ERROR_RECORD_EXPRESSION_EMPTY);
            }
        }

    }
}
