using System;
using System.IO;

namespace AsDim.Tests
{
    /// <summary>
    /// A fresh database made from the program's script in a temporary file, which the program's
    /// settings point at while it lives.
    /// </summary>
    public sealed class TestDatabase : IDisposable
    {
        public string FilePath { get; } = Path.Combine(Path.GetTempPath(), "asdim-test-" + Guid.NewGuid().ToString("N") + ".db");

        public TestDatabase()
        {
            AsDimDataSet.CreateDatabase(FilePath);
            Properties.Settings.Default.AsDimConnectionString = "Data Source=" + FilePath;
        }

        public void Dispose()
        {
            File.Delete(FilePath);
        }
    }
}
