/*
 * Runs a scripted pass over CatalogRecord and prints each result to the console. It creates three
 * zones, reads them by ID, by predicate and by page, updates one and deletes another. It ends with
 * two creates that the catalog may reject. Predicates are passed as JSON text, not as lambdas.
 */
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException.Exceptions;
using Serialize.Linq.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanvoDor.Example.Core
{
    /// <summary>
    /// Hace el papel de un servicio que usa un catálogo sobre su plugin de repositorio.
    /// </summary>
    public static class Program
    {
        static void Print(string title, IEnumerable<CatalogEntity> entries)
        {
            // Each entry appears as Name (Description), for example Norte (Zona norte), joined
            // with commas.
            Console.WriteLine(title + ": " + string.Join(", ", entries.Select(e => e.Name + " (" + e.Description + ")")));
        }

        /// <summary>
        /// Newtonsoft turns the node into JSON such as {"Text":"StatusID == 1"}, so the predicate
        /// travels as that text.
        /// </summary>
        static string Expression(string text) => JsonSerializer.SerializeObjectNewtonsoft(new ExpressionNode { Text = text });

        public static void Main()
        {
            var catalog = new CatalogRecord();
            // Norte and Sur share StatusID 1 and Centro has 2, so the StatusID == 1 filter below
            // separates Centro from the other two.
            var norte = new CatalogEntity { ID = Guid.NewGuid(), Name = "Norte", Description = "Zona norte", StatusID = 1 };
            var sur = new CatalogEntity { ID = Guid.NewGuid(), Name = "Sur", Description = "Zona sur", StatusID = 1 };
            var centro = new CatalogEntity { ID = Guid.NewGuid(), Name = "Centro", Description = "Zona centro", StatusID = 2 };
            catalog.Create(new List<CatalogEntity> { norte, sur, centro });
            Console.WriteLine("Creados 3, CreationDate de Norte: " + norte.CreationDate.ToString("u"));

            Console.WriteLine("GetById: " + catalog.GetById(sur.ID).Name);
            Print("GetById (lista)", catalog.GetById(new List<Guid> { norte.ID, centro.ID }));
            Print("Find StatusID == 1", catalog.Find(Expression("StatusID == 1")));
            Print("Find Name contiene 'r', página 1 (tamaño 1) por Name", catalog.Find(Expression("Name.Contains(\"r\")"), new PagingParams(1, 1, new List<OrderParams> { new OrderParams("Name", true) })));
            Print("GetAll página 1 (tamaño 2) por Name descendente", catalog.GetAll(new PagingParams(2, 1, new List<OrderParams> { new OrderParams("Name", false) })));

            // The change is made on the same object that was created earlier, and that object is
            // then passed to Update.
            sur.Description = "Zona sur actualizada";
            catalog.Update(new List<CatalogEntity> { sur });
            Print("Tras Update", catalog.GetByName("Sur"));
            catalog.Delete(new List<Guid> { centro.ID });
            Print("Tras Delete de Centro", catalog.GetAll());

            // The loop tries a name already used by Norte and then an empty name. Only
            // CatalogException is caught, so any other exception ends the program.
            foreach (var name in new[] { "Norte", "" })
            {
                try
                {
                    catalog.Create(new List<CatalogEntity> { new CatalogEntity { ID = Guid.NewGuid(), Name = name } });
                }
                catch (CatalogException ex)
                {
                    Console.WriteLine("CatalogException con nombre '" + name + "': " + ex.Message + ": " + ex.InnerException.Message);
                }
            }
        }
    }
}
