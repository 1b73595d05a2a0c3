/*
 * Checks the two SchemaValidation classes against XML schemas. The private validator uses schemas
 * that come with the code and throws SchemaValidationException. The public one uses schema files
 * the tests write themselves and is expected to throw a plain Exception, which Assert.Throws
 * matches only by exact type. The helper entities set root names and namespaces so that each
 * schema can be located.
 */
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Library.Public.Exceptions;
using System;
using System.IO;
using System.Xml.Serialization;
using Xunit;
using PrivateValidation = LanvoDor.Common.Library.Private.Validation.SchemaValidation;
using PublicValidation = LanvoDor.Common.Library.Public.Validation.SchemaValidation;

namespace LanvoDor.Common.Tests
{
    /// <summary>
    /// No schema exists for this namespace, so validating it must fail.
    /// </summary>
    [XmlRoot("SinEsquema", Namespace = "urn:lanvodor:sin-esquema")]
    public class WithoutSchema : SchemaEntity
    {
        public int Number { get; set; }
    }

    /// <summary>
    /// Su namespace, y por tanto su xsi:schemaLocation, es un archivo que la prueba escribe.
    /// </summary>
    [XmlRoot("EnLinea", Namespace = OnlineSchemaFile)]
    public class Online : SchemaEntity
    {
        /// <summary>
        /// Uri.LocalPath turns this namespace into the local file where the test writes the schema.
        /// </summary>
        public const string OnlineSchemaFile = "file:///tmp/lanvodor-enlinea.xsd";
        public int Number { get; set; }
    }

    /// <summary>
    /// Su esquema y el que este importa se importan uno al otro; la prueba los escribe en xsd/.
    /// </summary>
    [XmlRoot("Mutuo", Namespace = MutualSchemaA)]
    public class Mutual : SchemaEntity
    {
        /// <summary>
        /// The last path segment of each namespace matches a file name the test writes into the xsd
        /// folder.
        /// </summary>
        public const string MutualSchemaA = "http://schemas.lanvodor.example/pruebas/mutuo_a.xsd";
        public const string MutualSchemaB = "http://schemas.lanvodor.example/pruebas/mutuo_b.xsd";
        public int Number { get; set; }
    }

    public class SchemaValidationTests
    {
        /// <summary>
        /// A catalog entity expected to pass; other tests break one field of it.
        /// </summary>
        static CatalogEntity Valid() => new CatalogEntity { ID = Guid.NewGuid(), Name = "Norte", Description = "Zona norte", StatusID = 1, Status = new Status { ID = 1, Name = "Activo", Description = "Activo" } };

        [Fact]
        public void A_valid_entity_passes_against_the_shipped_schema()
        {
            new PrivateValidation().validateSchema(Valid());
        }

        [Fact]
        public void An_entity_of_the_app_namespace_passes_through_the_imported_schema()
        {
            new PrivateValidation().validateSchema(new IdentityCatalogEntity { ID = Guid.NewGuid(), Name = "Norte", Description = "Zona", DeleteDate = DateTime.UtcNow, user = Guid.NewGuid() });
        }

        [Fact]
        public void A_name_past_its_maximum_length_fails_with_the_schema_error()
        {
            var entity = Valid();
            // One character past the maximum length; the error is expected to name the field and
            // carry the standard prefix.
            entity.Name = new string('n', 101);

            var error = Assert.Throws<SchemaValidationException>(() => new PrivateValidation().validateSchema(entity));
            Assert.Contains(ExceptionMessage.SCHEMA_ERROR_VALIDATION, error.Message);
            Assert.Contains("Name", error.Message);
        }

        [Fact]
        public void An_entity_without_a_schema_here_fails()
        {
            Assert.Throws<SchemaValidationException>(() => new PrivateValidation().validateSchema(new WithoutSchema()));
        }

        [Fact]
        public void Schemas_that_import_each_other_and_an_import_without_location_validate()
        {
            // The shared schema opening binds prefix b to the second namespace, so schema a can
            // type Number as b:numero.
            const string xs = "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\" xmlns:b=\"" + Mutual.MutualSchemaB + "\" elementFormDefault=\"qualified\" targetNamespace=\"";
            string folder = Path.Combine(AppContext.BaseDirectory, "xsd");
            // Schema a imports the XML namespace without a location and also imports schema b,
            // while b imports a back, so the validator has to cope with the cycle.
            File.WriteAllText(Path.Combine(folder, "mutuo_a.xsd"), xs + Mutual.MutualSchemaA + "\">" +
                "<xs:import namespace=\"http://www.w3.org/XML/1998/namespace\" /><xs:import namespace=\"" + Mutual.MutualSchemaB + "\" schemaLocation=\"" + Mutual.MutualSchemaB + "\" />" +
                "<xs:element name=\"Mutuo\"><xs:complexType><xs:sequence><xs:element name=\"Number\" type=\"b:numero\" /></xs:sequence></xs:complexType></xs:element></xs:schema>");
            File.WriteAllText(Path.Combine(folder, "mutuo_b.xsd"), xs + Mutual.MutualSchemaB + "\">" +
                "<xs:import namespace=\"" + Mutual.MutualSchemaA + "\" schemaLocation=\"" + Mutual.MutualSchemaA + "\" />" +
                "<xs:simpleType name=\"numero\"><xs:restriction base=\"xs:positiveInteger\" /></xs:simpleType></xs:schema>");

            // numero restricts positiveInteger, so 5 passes and 0 fails.
            new PublicValidation().validateSchema(new Mutual { Number = 5 });
            Assert.Throws<Exception>(() => new PublicValidation().validateSchema(new Mutual { Number = 0 }));
        }

        [Fact]
        public void One_validator_rejects_an_invalid_entity_then_passes_a_valid_one()
        {
            var validation = new PublicValidation();
            var entity = Valid();
            entity.Name = new string('n', 101);

            // The same validator instance is reused after a failure, so a failed run must not
            // leave errors behind that fail the next one.
            Assert.Throws<Exception>(() => validation.validateSchema(entity));
            validation.validateSchema(Valid());
        }

        [Fact]
        public void Online_validation_follows_the_schema_location_of_the_document()
        {
            // The schema is written where the document's schema location points.
            File.WriteAllText(new Uri(Online.OnlineSchemaFile).LocalPath,
                "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\" targetNamespace=\"" + Online.OnlineSchemaFile + "\" elementFormDefault=\"qualified\">" +
                "<xs:element name=\"EnLinea\"><xs:complexType><xs:sequence><xs:element name=\"Number\" type=\"xs:positiveInteger\" /></xs:sequence></xs:complexType></xs:element></xs:schema>");

            new PublicValidation().validateSchemaOnline(new Online { Number = 5 });
            var error = Assert.Throws<Exception>(() => new PublicValidation().validateSchemaOnline(new Online { Number = 0 }));
            // The error message begins with the standard schema-validation prefix.
            Assert.StartsWith(ExceptionMessage.SCHEMA_ERROR_VALIDATION, error.Message);
        }
    }
}
