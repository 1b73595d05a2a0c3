/*
 * Record operations run against the in-memory plugin that the constructor selects through
 * configuration. Tests build entities with unique names so that queries match only their own rows.
 * They create these entities, then check reads, expression queries, paging, updates, a
 * stored-procedure call and deletes, plus the ID and name checks that refuse bad input. Queries
 * are passed as serialized expression trees built from text. One test checks how the plugin
 * factory locates and builds the repository.
 */
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Library.Private.Base;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Library.Public.Factory;
using LanvoDor.Common.Library.Public.Repository;
using LanvoDor.Common.ManageException.Exceptions;
using LanvoDor.Example.Core;
using Serialize.Linq.Nodes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace LanvoDor.Common.Tests
{
    /// <summary>
    /// Registros y catálogos sobre el plugin en memoria del ejemplo, hallado por la factoría.
    /// </summary>
    public class RecordTests
    {
        /// <summary>
        /// A minimal subclass that points RecordBase at the catalog repository name, so the generic
        /// operations can be tested without going through CatalogRecord.
        /// </summary>
        class Record : RecordBase<CatalogEntity>
        {
            protected override string GetRepositoryName() => CatalogRecord.REPOSITORY_NAME;
        }

        /// <summary>
        /// Exposes the protected ValidateName so a test can call it directly.
        /// </summary>
        class Catalog : CatalogRecord
        {
            public void Check(CatalogEntity entity) => ValidateName(entity);
        }

        public RecordTests()
        {
            // xUnit builds a new instance for each test, so every test starts with
            // StorageRepositorySource set to Memory.
            Settings.Use("StorageRepositorySource", "Memory");
        }

        /// <summary>
        /// Appends the tag, or a fresh GUID when there is none, so names never collide across
        /// tests. A shared tag lets one test select its own rows by suffix.
        /// </summary>
        static CatalogEntity Entry(string name, string tag = null) => new CatalogEntity { ID = Guid.NewGuid(), Name = name + (tag ?? Guid.NewGuid().ToString("N")), Description = name, StatusID = 1 };

        /// <summary>
        /// Wraps the query text in an ExpressionNode and serializes it with Newtonsoft, which is
        /// the form Find takes.
        /// </summary>
        static string Expression(string text) => JsonSerializer.SerializeObjectNewtonsoft(new ExpressionNode { Text = text });

        [Fact]
        public void A_record_subclass_runs_every_operation_through_its_repository_plugin()
        {
            var record = new Record();
            var tag = Guid.NewGuid().ToString("N");
            var a = Entry("a", tag);
            var b = Entry("b", tag);
            var c = Entry("c", tag);
            record.Create(new List<CatalogEntity> { a, b });
            record.Create<CatalogEntity>(new List<CatalogEntity> { c });
            var ids = new List<Guid> { a.ID, b.ID, c.ID };

            // Assert.Same expects the very instance that was stored to come back from the memory
            // plugin.
            Assert.Same(b, record.GetById(b.ID));
            Assert.Equal(2, record.GetById(new List<Guid> { a.ID, c.ID }).Count);
            Assert.Same(a, Assert.Single(record.Find(Expression("Name == \"" + a.Name + "\""))));
            Assert.Same(c, Assert.Single(record.Find<CatalogEntity>(Expression("Name == \"" + c.Name + "\""))));
            // Read against the result, the first argument is the page size and the second the page
            // number. With Descriptions a, b and c, a size of 2, page 1 and false on Description
            // gives c then b, so false means descending.
            var byDescription = new PagingParams(2, 1, new List<OrderParams> { new OrderParams("Description", false) });
            var page = record.Find(Expression("Name.EndsWith(\"" + tag + "\")"), byDescription);
            Assert.Equal(new[] { c, b }, page);
            // Comparing an ID inside the expression text needs the Guid("...") form.
            Assert.Equal(new[] { a }, record.Find<CatalogEntity>(Expression("ID == Guid(\"" + a.ID + "\")"), new PagingParams(1, 1, null)));
            // Superset, because the store may also hold rows from other tests.
            Assert.Superset(new HashSet<CatalogEntity> { a, b, c }, new HashSet<CatalogEntity>(record.GetAll()));
            // Page size 1 at page 2 with an empty ordering list still yields exactly one row.
            Assert.Single(record.GetAll(new PagingParams(1, 2, new List<OrderParams>())));

            // Both Update overloads are checked by reading the changed Description back.
            var newA = new CatalogEntity { ID = a.ID, Name = a.Name, Description = "nueva" };
            record.Update(new List<CatalogEntity> { newA });
            var newB = new CatalogEntity { ID = b.ID, Name = b.Name, Description = "otra" };
            record.Update<CatalogEntity>(new List<CatalogEntity> { newB });
            Assert.Equal("nueva", record.GetById(a.ID).Description);
            Assert.Equal("otra", record.GetById(b.ID).Description);
            // The plugin is expected to answer with c for parameters that carry only c's ID, with
            // the other fields left blank.
            Assert.Equal(new[] { c }, record.ExecuteSPReturn<UpdateCatalogParams, CatalogEntity>(new List<UpdateCatalogParams> { new UpdateCatalogParams(c.ID, "", "", 0) }));

            // Deleting the three IDs leaves none of them findable.
            record.Delete(ids);
            Assert.Empty(record.GetById(ids));
        }

        [Fact]
        public void A_catalog_finds_by_name_and_refuses_empty_or_duplicate_names()
        {
            var catalog = new CatalogRecord();
            var entry = Entry("Norte");
            // The time taken here brackets CreationDate, which Create is expected to stamp in UTC
            // because Entry leaves it unset.
            var before = DateTime.UtcNow;
            catalog.Create(new List<CatalogEntity> { entry });

            Assert.InRange(entry.CreationDate, before, DateTime.UtcNow);
            Assert.Same(entry, Assert.Single(catalog.GetByName(entry.Name)));
            // Without the flag, only the whole name matches. With true, a part of the name also
            // matches, so "Norte…" is found by "rte…".
            Assert.Empty(catalog.GetByName(entry.Name.Substring(2)));
            Assert.Same(entry, Assert.Single(catalog.GetByName(entry.Name.Substring(2), true)));

            // A new ID with an existing name is refused, and the catalog's message reaches
            // InnerException.
            var duplicate = Assert.Throws<CatalogException>(() => catalog.Create(new List<CatalogEntity> { new CatalogEntity { ID = Guid.NewGuid(), Name = entry.Name } }));
            Assert.Equal(CatalogBase<CatalogEntity>.MSG_ERROR_CATALOG_NAME_DUPLICATE, duplicate.InnerException.Message);
            var empty = Assert.Throws<CatalogException>(() => catalog.Create(new List<CatalogEntity> { new CatalogEntity { ID = Guid.NewGuid(), Name = "" } }));
            Assert.Equal(CatalogBase<CatalogEntity>.MSG_ERROR_CATALOG_NAME_EMPTY, empty.InnerException.Message);
            // The refused duplicate left no second row with that name.
            Assert.Single(catalog.GetByName(entry.Name));
        }

        [Fact]
        public void The_plugin_factory_finds_the_repository_beside_the_libraries()
        {
            // The factory resolves the plugin by the key CatalogMemory, and RepositoryFactory
            // reaches the same type through the catalog's repository name.
            var plugin = FactorySingleton<IRepository, FactoryConfigurationRepository>.CreateInstance("CatalogMemory");
            Assert.IsType<MemoryCatalogRepository>(plugin);
            Assert.IsType<MemoryCatalogRepository>(RepositoryFactory<CatalogEntity>.CreateInstance(CatalogRecord.REPOSITORY_NAME));
            // Los parámetros eligen el constructor del plugin, y este no tiene uno que los reciba.
            Assert.Throws<MissingMethodException>(() => RepositoryFactory<CatalogEntity>.CreateInstance(CatalogRecord.REPOSITORY_NAME, new object[] { "sobrante" }));
            Assert.IsType<FactoryConfigurationRepository>(FactorySingleton<IRepository, FactoryConfigurationRepository>.GetActualConfiguration());

            // The default plugin path is the folder that holds the library assembly.
            Assert.Equal(Path.GetDirectoryName(typeof(FactoryBase<>).Assembly.Location), FactoryConfigurationDefault.GetDefaultPath());
            var factory = new FactoryBase<IRepository>(new FactoryConfigurationRepository());
            Assert.IsType<MemoryCatalogRepository>(factory.Create("CatalogMemory"));
            // An unknown key yields null rather than an exception.
            Assert.Null(factory.Create("CatalogDesconocido"));
            // Built without a configuration, FactoryBase still finds the plugin.
            Assert.IsType<MemoryCatalogRepository>(new FactoryBase<IRepository>().Create("CatalogMemory"));
        }

        [Fact]
        public void Same_name_passes_for_the_same_ID_and_fails_for_another()
        {
            var catalog = new Catalog();
            var entry = Entry("Sur");
            catalog.Create(new List<CatalogEntity> { entry });

            // A name may match an existing row with the same ID, so updates can keep their own
            // name; the same name under a new ID counts as a duplicate.
            catalog.Check(new CatalogEntity { ID = entry.ID, Name = entry.Name });
            Assert.Throws<CatalogException>(() => catalog.Check(new CatalogEntity { ID = Guid.NewGuid(), Name = entry.Name }));
        }

        [Fact]
        public void Repeated_or_empty_ids_are_refused_on_create_update_and_delete()
        {
            var record = new Record();
            var entry = Entry("x");
            // The same instance twice gives a repeated ID, and an entity with no ID set carries
            // Guid.Empty.
            var twice = new List<CatalogEntity> { entry, entry };
            var noId = new List<CatalogEntity> { new CatalogEntity { Name = "sin id" } };

            Assert.Throws<RecordException>(() => record.Create(twice));
            Assert.Throws<RecordException>(() => record.Create(noId));
            Assert.Throws<RecordException>(() => record.Update(twice));
            Assert.Throws<RecordException>(() => record.Update(noId));
            Assert.Throws<RecordException>(() => record.Delete(new List<Guid> { entry.ID, entry.ID }));
            Assert.Throws<RecordException>(() => record.Delete(new List<Guid> { Guid.Empty }));
            // Every call was refused as a whole, so not even the first copy of entry was stored.
            Assert.Empty(record.GetById(new List<Guid> { entry.ID }));
        }

        [Fact]
        public void Empty_expression_fails_and_null_paging_takes_the_defaults()
        {
            var record = new Record();
            var entry = Entry("p");
            record.Create(new List<CatalogEntity> { entry });

            // An empty or null expression is refused with RecordException, with or without paging.
            Assert.Throws<RecordException>(() => record.Find(""));
            Assert.Throws<RecordException>(() => record.Find<CatalogEntity>(null, new PagingParams()));
            // A null PagingParams behaves as no paging, so the count matches the call without
            // paging.
            Assert.Equal(record.GetAll().Count, record.GetAll((PagingParams)null).Count);
            Assert.Same(entry, Assert.Single(record.Find(Expression("Name == \"" + entry.Name + "\""), (PagingParams)null)));
        }

        [Fact]
        public void Update_leaves_CreationDate_as_given()
        {
            var catalog = new CatalogRecord();
            var entry = Entry("u");
            catalog.Create(new List<CatalogEntity> { entry });
            var given = new DateTime(2001, 2, 3);

            // Update is expected to store the CreationDate it is given, replacing the one stamped
            // by Create.
            catalog.Update(new List<CatalogEntity> { new CatalogEntity { ID = entry.ID, Name = entry.Name, CreationDate = given } });

            Assert.Equal(given, catalog.GetById(entry.ID).CreationDate);
        }
    }
}
