using System;
using System.IO;
using Xunit;

// The tests change the process's working directory, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brinofen.Pvc.Parameter.Tests
{
    /// <summary>
    /// A new temporary working directory holding a copy of Parameters/SystemSetting.csv, as the
    /// host's folder does; the previous directory comes back on Dispose.
    /// </summary>
    public class TestFolder : IDisposable
    {
        private readonly string _previous = Directory.GetCurrentDirectory();

        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pvc-tests-" + Guid.NewGuid().ToString("N"));

        public TestFolder()
        {
            Directory.CreateDirectory(System.IO.Path.Combine(Path, "Parameters"));
            File.Copy(System.IO.Path.Combine(AppContext.BaseDirectory, "Parameters", "SystemSetting.csv"),
                System.IO.Path.Combine(Path, "Parameters", "SystemSetting.csv"));
            Directory.SetCurrentDirectory(Path);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_previous);
            Directory.Delete(Path, true);
        }
    }
}
