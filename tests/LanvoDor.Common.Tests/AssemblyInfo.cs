using Xunit;

// ConfigManager, los proveedores y la caché guardan estado estático: las pruebas no corren en paralelo.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
