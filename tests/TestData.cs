using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Capture.Tests
{
    /// <summary>
    /// Points Core.Constants.DataPath at a fresh folder before the settings libraries first touch it,
    /// so the tests never read or write the machine's own data.
    /// </summary>
    public static class TestData
    {
        public static readonly string Root;

        static TestData()
        {
            Root = Path.Combine(Path.GetTempPath(), "gallafen-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            typeof(Core.Constants).GetProperty("DataPath").SetValue(null, Root);
        }

        /// <summary>A new empty folder under the test data folder.</summary>
        public static string NewFolder()
        {
            var dir = Path.Combine(Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Touches the class so its constructor has run.</summary>
        public static void Init() { }
    }
}
