extern alias stub;

using System;
using System.IO;
using stub::ServiceStub;

namespace EvbeTra.Tests
{
    /// <summary>
    /// The service stand-in on the address of the program's settings (the one the README's start
    /// command uses, so that one must not run meanwhile), with its own copy of the products file
    /// and its own data folder.
    /// </summary>
    public sealed class ServiceFixture : IDisposable
    {
        public string ProductsFile { get; private set; }
        public string DataFolder { get; private set; }
        private readonly StubHost host;

        public ServiceFixture()
        {
            string folder = Path.Combine(Path.GetTempPath(), "EvbeTra.Tests", Guid.NewGuid().ToString("N"));
            DataFolder = Path.Combine(folder, "data");
            ProductsFile = Path.Combine(folder, "products.xml");
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "products.xml"), ProductsFile);
            host = StubHost.Start("http://localhost:8731/", ProductsFile, DataFolder);
        }

        public void Dispose()
        {
            host.Dispose();
        }
    }
}
