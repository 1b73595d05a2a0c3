/*
 * Checks ConfigManager against each kind of provider: appsettings with environment layering, a
 * plain dictionary, app.config, WebConfigProvider with domain files, and Azure role settings. Each
 * test sets the global provider itself. Dispose clears the environment variables and settings a
 * test may have changed, because that state outlives the test.
 */
using LanvoDor.Common.Config;
using LanvoDor.Common.Config.Providers;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using Xunit;

namespace LanvoDor.Common.Tests
{
    /// <summary>
    /// Los archivos appsettings*.json y LanvoDor.Common.Tests.dll.config se copian junto a las pruebas.
    /// </summary>
    public class ConfigurationTests : IDisposable
    {
        /// <summary>
        /// xUnit calls Dispose after every test, so the variables set here never reach the next
        /// test.
        /// </summary>
        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ASPNETCORE_ENVIRONMENT", null);
            Environment.SetEnvironmentVariable("Origen", null);
            Environment.SetEnvironmentVariable("AZURECONFIG_VALIDATION_SETTING", null);
            Environment.SetEnvironmentVariable("RolClave", null);
            Settings.Use();
        }

        [Fact]
        public void ConfigManager_reads_through_the_provider_set_last()
        {
            ConfigManager.SetAppSettingsProvider();
            // With ASPNETCORE_ENVIRONMENT unset, only the base appsettings.json supplies Origen.
            Assert.Equal("appsettings.json", ConfigManager.GetValue("Origen"));
            Assert.IsAssignableFrom<IConfiguration>(ConfigManager.GetAppSettings());

            ConfigManager.SetProvider(new BasicConfigProvider(new Dictionary<string, string> { { "Origen", "diccionario" } }));
            Assert.Equal("diccionario", ConfigManager.GetValue("Origen"));

            // The test assembly's path locates its LanvoDor.Common.Tests.dll.config, whose Origen
            // reads app.config.
            ConfigManager.SetAppConfigProvider(typeof(ConfigurationTests).Assembly.Location);
            Assert.Equal("app.config", ConfigManager.GetValue("Origen"));
        }

        [Fact]
        public void AppSettings_layers_environment_file_and_variables_over_appsettings_json()
        {
            Environment.SetEnvironmentVariable("ASPNETCORE_ENVIRONMENT", "Pruebas");
            ConfigManager.SetAppSettingsProvider();
            // The Pruebas file overrides Origen, while keys it lacks, such as SoloBase, still come
            // from the base file. A nested key is read as Seccion:Clave.
            Assert.Equal("appsettings.Pruebas.json", ConfigManager.GetValue("Origen"));
            Assert.Equal("base", ConfigManager.GetValue("SoloBase"));
            Assert.Equal("entorno", ConfigManager.GetValue("SoloEntorno"));
            Assert.Equal("anidada", ConfigManager.GetValue("Seccion:Clave"));

            Environment.SetEnvironmentVariable("Origen", "variable");
            ConfigManager.SetAppSettingsProvider();
            // An environment variable outranks both files. The provider is set again after the
            // variable changes.
            Assert.Equal("variable", ConfigManager.GetValue("Origen"));

            var given = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string> { { "Origen", "dado" } }).Build();
            // Given a ready IConfiguration, the provider reads Origen from it instead of from the
            // files.
            ConfigManager.SetAppSettingsProvider(given);
            Assert.Equal("dado", ConfigManager.GetValue("Origen"));
        }

        [Fact]
        public void WebConfig_reads_top_level_keys_and_switches_domain_only_when_the_file_exists()
        {
            ConfigManager.SetProvider(new WebConfigProvider());
            Assert.Equal("appsettings.json", ConfigManager.GetValue("Origen"));
            Assert.Equal("base", ConfigManager.GetValue("SoloBase"));

            ConfigManager.SetCurrentDomain("Pruebas");
            Assert.Equal("appsettings.Pruebas.json", ConfigManager.GetValue("Origen"));
            // Unlike the appsettings provider, here the domain file replaces the base file with no
            // layering, and a missing key gives null instead of an exception.
            Assert.Null(ConfigManager.GetValue("SoloBase"));

            // A domain with no file throws ConfigException and leaves the Pruebas domain in use.
            Assert.Throws<ConfigException>(() => ConfigManager.SetCurrentDomain("SinArchivo"));
            Assert.Equal("appsettings.Pruebas.json", ConfigManager.GetValue("Origen"));
        }

        [Fact]
        public void Azure_is_valid_only_with_its_validation_setting_then_reads_role_settings()
        {
            // The Azure provider reads role settings through RoleEnvironment, which here looks
            // each one up as an environment variable of the same name.
            ConfigManager.SetProvider(new AzureConfigProvider());
            Environment.SetEnvironmentVariable("RolClave", "valor del rol");
            // Until AZURECONFIG_VALIDATION_SETTING holds the expected value, reads fail with
            // INACCESIBLE_PROVIDER, even for a key that exists.
            var refused = Assert.Throws<ConfigException>(() => ConfigManager.GetValue("RolClave"));
            Assert.Equal(ErrorConfigConstants.INACCESIBLE_PROVIDER, refused.Message);
            Environment.SetEnvironmentVariable("AZURECONFIG_VALIDATION_SETTING", "otro valor");
            Assert.Throws<ConfigException>(() => ConfigManager.GetValue("RolClave"));

            Environment.SetEnvironmentVariable("AZURECONFIG_VALIDATION_SETTING", "6c22dfd1-e118-4264-a294-56f885b06973");
            // With the validation setting at the value the provider expects, role keys can be
            // read. A missing key reports both the key and Azure.
            Assert.Equal("valor del rol", ConfigManager.GetValue("RolClave"));
            var missing = Assert.Throws<ConfigException>(() => ConfigManager.GetValue("RolInexistente"));
            Assert.Equal(string.Format(ErrorConfigConstants.INVALID_KEY, "RolInexistente", "Azure"), missing.Message);
        }

        [Fact]
        public void Missing_or_empty_keys_name_the_key_and_the_provider()
        {
            Settings.Use("Vacia", "");
            // An empty value is refused like a missing key, and the message names
            // BasicConfigProvider.
            Assert.Equal(string.Format(ErrorConfigConstants.INVALID_KEY, "Vacia", "BasicConfigProvider"), Assert.Throws<ConfigException>(() => ConfigManager.GetValue("Vacia")).Message);
            Assert.Contains("BasicConfigProvider", Assert.Throws<ConfigException>(() => ConfigManager.GetValue("NoExiste")).Message);

            ConfigManager.SetAppSettingsProvider();
            Assert.Equal(string.Format(ErrorConfigConstants.INVALID_KEY, "NoExiste", "appsettings,json / Env variables"), Assert.Throws<ConfigException>(() => ConfigManager.GetValue("NoExiste")).Message);
            // Neither the appsettings provider nor the app.config provider supports switching
            // domains.
            Assert.Throws<NotImplementedException>(() => ConfigManager.SetCurrentDomain("Pruebas"));

            ConfigManager.SetAppConfigProvider(typeof(ConfigurationTests).Assembly.Location);
            Assert.Contains("app.config", Assert.Throws<ConfigException>(() => ConfigManager.GetValue("NoExiste")).Message);
            Assert.Throws<NotImplementedException>(() => ConfigManager.SetCurrentDomain("Pruebas"));
        }
    }
}
