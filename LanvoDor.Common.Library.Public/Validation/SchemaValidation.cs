/*
 * Validates objects as XML against schemas found from the document's namespace. validateSchema
 * serializes the entity and reads the root's default namespace. DownloadXSD then gets that schema
 * text from the shared cache, else from the xsd folder beside the assembly, else over the web, and
 * follows each xs:import recursively; every text found lands in schemas. ValidateXmlToSchema
 * compiles them into one XmlSchemaSet and validates the document, ValidationCallBack collects
 * warnings and errors into message, and any collected text is thrown. validateSchemaOnline instead
 * lets an XmlReader resolve schema locations itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using LanvoDor.Common.Config;

namespace LanvoDor.Common.Library.Public.Validation
{
    public class SchemaValidation
    {
        const string keyTimeSpan = "timeSpanXSD";
        const string InternalSchemaValidationError = "Ocurrió un error interno con la validación de esquema, verifique los patterns de su esquema.";
        internal StringBuilder message = new StringBuilder();
        static int maxMilliseconds;
        int millisecondsPerCycle = 10;
        static LanvoDor.Common.Library.Public.Cache.ICache memoryCache;
        static TimeSpan timeSpanXSDCache;
        /// <summary>
        /// Used when the timeSpanXSD setting cannot be read or parsed. As a field initializer, it
        /// is set before the static constructor calls GetTimeSpan.
        /// </summary>
        static TimeSpan defaultTimeSpan = new TimeSpan(0, 12, 0);
        /// <summary>
        /// Holds the schema texts gathered by this instance. Because it is a HashSet, the same text
        /// reached twice, such as a shared import, is stored and walked once.
        /// </summary>
        HashSet<string> schemas = new HashSet<string>();

        static string actualXSDFolder;

        static SchemaValidation()
        {
            timeSpanXSDCache = GetTimeSpan();
            memoryCache = LanvoDor.Common.Library.Public.Cache.CacheManagerFactory.GetInstance();
            try
            {
                // Any failure reading or converting maxMilliseconds falls back to ten seconds.
                maxMilliseconds = Convert.ToInt32(ConfigManager.GetValue("maxMilliseconds"));
            }
            catch
            {
                maxMilliseconds = 10000;
            }
            // CodeBase is a URI. UriBuilder.Path gives its escaped path, which is unescaped here,
            // and the folder named xsd beside the assembly file becomes the local schema folder.
            string codeBase = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
            UriBuilder uri = new UriBuilder(codeBase);
            string path = Uri.UnescapeDataString(uri.Path);
            actualXSDFolder = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), "xsd");
        }

        private string DownloadLocal(string xsdNamespace)
        {
            string resultXSD = null;

            try
            {
                // The file name is the last segment of the namespace URI's path, so a namespace
                // ending in /orders/order.xsd reads order.xsd from the xsd folder. A non-absolute
                // URI or a missing file yields null.
                resultXSD = System.IO.File.ReadAllText(System.IO.Path.Combine(actualXSDFolder, System.IO.Path.GetFileName(new Uri(xsdNamespace).LocalPath)));
            }
            catch
            {

            }
            return resultXSD;
        }

        public void validateSchema<T>(T entity)
        {
            var strXml = SerializerXml.SerializeObject<T>(entity);
            ValidateSchema(strXml);
        }

        private void validateSchemaOnLine(String strXml)
        {
            XmlReaderSettings settings = new XmlReaderSettings();

            settings.ValidationType = ValidationType.Schema; //[Default: None]
            settings.XmlResolver = new XmlUrlResolver();
            // Lets the reader load inline schemas and schemas named by xsi:schemaLocation hints
            // through XmlUrlResolver, bypassing the cache and the xsd folder.
            settings.ValidationFlags |= System.Xml.Schema.XmlSchemaValidationFlags.ProcessInlineSchema;
            settings.ValidationFlags |= System.Xml.Schema.XmlSchemaValidationFlags.ProcessSchemaLocation;
            settings.ValidationFlags |= System.Xml.Schema.XmlSchemaValidationFlags.ReportValidationWarnings;
            settings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(ValidationCallBack);

            StringReader strReader = new StringReader(strXml);
            XmlReader validator = XmlReader.Create(strReader, settings);

            // Cleared before reading. The read loop below is what drives validation, each event
            // lands in message through ValidationCallBack, and a warning alone is enough to make
            // this throw.
            message = new StringBuilder();

            while (validator.Read()) { };
            if (!String.IsNullOrEmpty(message.ToString()))
            {
                throw new System.Exception(message.ToString());
            }
        }

        private void ValidateSchema(string strXml)
        {
            // Reset before any schema is read so that text left from an earlier call cannot cause
            // a throw here.
            message = new StringBuilder();

            var doc = XDocument.Parse(strXml);
            var rootDoc = doc.Root;
            // Only the default namespace is used. A root without one gives an empty string, which
            // the cache lookup in DownloadXSD rejects with a CacheException.
            string namespaceDoc = rootDoc.GetDefaultNamespace().NamespaceName;

            DownloadXSD(namespaceDoc);

            if (!(rootDoc != null && schemas != null) || schemas.Count == 0)
            {
                throw new Exceptions.SchemaValidationException(Exceptions.ExceptionMessage.SCHEMA_NOT_FOUND);
            }
            ValidateXmlToSchema(doc);

        }

        void ValidationCallBack(object sender, System.Xml.Schema.ValidationEventArgs args)
        {
            // Each event becomes one line prefixed by the warning or error text; warnings reuse
            // the SCHEMA_NOT_FOUND wording.
            if (args.Severity == System.Xml.Schema.XmlSeverityType.Warning)
            {
                message.Append(Exceptions.ExceptionMessage.SCHEMA_NOT_FOUND);
                message.AppendLine(args.Message);
            }
            else
            {
                message.Append(Exceptions.ExceptionMessage.SCHEMA_ERROR_VALIDATION);
                message.AppendLine(args.Message);
            }
        }

        private static TimeSpan GetTimeSpan()
        {
            try
            {
                // TimeSpan format, for example "00:12:00" for twelve minutes, matching the
                // default.
                return TimeSpan.Parse(ConfigManager.GetValue(keyTimeSpan));
            }
            catch (Exception)
            {
                return defaultTimeSpan;
            }
        }

        void DownloadXSD(string xmlNamespace)
        {
            var strXSD = "";
            // The key is either the document namespace or an import's schemaLocation, and hits are
            // shared with every instance until timeSpanXSDCache expires.
            var cachedXsd = memoryCache.Get(xmlNamespace);
            if (cachedXsd != null)
            {
                AddSchemas(cachedXsd.Value.ToString());
            }
            else
            {
                strXSD = DownloadLocal(xmlNamespace);
                // DownloadLocal signals absence with null, while DownloadWeb throws on failure, in
                // which case nothing is added or cached.
                strXSD = strXSD == null ? DownloadWeb(xmlNamespace) : strXSD;
                AddSchemas(strXSD);
                var cacheObject = new LanvoDor.Common.Library.Public.Parameters.CacheObject(xmlNamespace, strXSD);
                memoryCache.Add(cacheObject, timeSpanXSDCache);
            }
        }

        private string DownloadWeb(string uri)
        {
            var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(uri);
            using (var response = request.GetResponse())
            using (var stream = response.GetResponseStream())
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        void AddSchemas(string strXSD)
        {
            // A text already gathered has had its imports walked, so schemas that import each
            // other end here.
            if (schemas.Add(strXSD))
            {
                ValidateIncludes(strXSD);
            }
        }

        void ValidateIncludes(string xsd)
        {
            var xmlSchema = GetXmlSchema(xsd);
            ValidateIncludesSchema(xmlSchema);
        }

        System.Xml.Schema.XmlSchema GetXmlSchema(string xsd)
        {
            // Problems found while reading go to ValidationCallBack and into message instead of
            // throwing.
            System.Xml.Schema.XmlSchema xs = System.Xml.Schema.XmlSchema.Read(new StringReader(xsd), (object sender, System.Xml.Schema.ValidationEventArgs args) =>
            {
                ValidationCallBack(sender, args);
            });
            return xs;
        }

        /// <summary>
        /// Only xs:import elements with a schemaLocation are followed; xs:include and xs:redefine
        /// are not fetched.
        /// </summary>
        private void ValidateIncludesSchema(System.Xml.Schema.XmlSchema xmlSchema)
        {
            var schemaLocations = new List<string>();
            foreach (var item in xmlSchema.Includes)
            {
                if (item is System.Xml.Schema.XmlSchemaImport && (item as System.Xml.Schema.XmlSchemaImport).SchemaLocation != null)
                {
                    schemaLocations.Add((item as System.Xml.Schema.XmlSchemaImport).SchemaLocation.ToString());
                }
            }

            if (schemaLocations.Count > 0)
            {
                foreach (string xsd in schemaLocations)
                {
                    // Each location goes back through DownloadXSD, so imports are cached under
                    // their location string and walked recursively.
                    DownloadXSD(xsd);
                }
            }
        }

        private void ValidateXmlToSchema(XDocument xDoc)
        {
            var schemaSet = new System.Xml.Schema.XmlSchemaSet();

            // schemas is never cleared, so on a reused instance, schemas gathered by earlier calls
            // are compiled in too.
            foreach (string xsd in schemas)
            {
                var xs = GetXmlSchema(xsd);
                // Keeps one schema per target namespace; if two texts share one, whichever the
                // HashSet enumerates first is kept.
                if (!schemaSet.Contains(xs.TargetNamespace))
                {
                    schemaSet.Add(xs);
                }
            }

            // XDocument.Validate reports through OnValidationEvent instead of throwing, so every
            // problem is collected before the single check below.
            ValidateXMLAgainstSchema(xDoc, maxMilliseconds, millisecondsPerCycle, schemaSet);
            if (!String.IsNullOrEmpty(message.ToString()))
            {
                // Validation failures surface as a plain Exception holding all collected lines,
                // not as SchemaValidationException.
                throw new System.Exception(message.ToString());
            }
        }

        private void ValidateXMLAgainstSchema(XDocument xDoc, int maxMillisecondsToValidateSchema, int millisecondsPerCycle, System.Xml.Schema.XmlSchemaSet schemaSet)
        {
            Validate(xDoc, schemaSet);
        }

        void Validate(XDocument xDoc, System.Xml.Schema.XmlSchemaSet schemaSet)
        {
            xDoc.Validate(schemaSet, OnValidationEvent);
        }

        private async void ValidateAsync(XDocument xDoc, System.Xml.Schema.XmlSchemaSet schemaSet)
        {
            xDoc.Validate(schemaSet, OnValidationEvent);
        }

        private void OnValidationEvent(object sender, System.Xml.Schema.ValidationEventArgs eventArgs)
        {
           ValidationCallBack(sender, eventArgs);
        }

        public void validateSchemaOnline(object entity)
        {
            String strXml = SerializerXml.SerializeObject<object>(entity);
            validateSchemaOnLine(strXml);
        }
    }
}
