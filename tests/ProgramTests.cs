/*
 * Tests app startup and PropertiesConfig's handling of app.properties. The constructor gives each
 * test a fresh temp folder as the current folder, and Dispose removes it. Configure writes the
 * file, reruns the static loader against that folder and reads back what the loader left. The
 * tests cover default filling, rewriting, leaving complete files alone, the parsing rules, and
 * Form1 taking its title and page from the loaded values.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CefSharp.WinForms;
using winfrom_nested_chromium_75;
using Xunit;

// The tests share the process's current folder and PropertiesConfig's table, so none runs in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ProgramTests : IDisposable
    {
        private readonly string old = Directory.GetCurrentDirectory();
        /// <summary>
        /// A random name under the temp path, so each test starts with no app.properties.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ProgramTests()
        {
            Directory.CreateDirectory(dir);
            // The relative "app.properties" paths below resolve in this folder.
            Directory.SetCurrentDirectory(dir);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(old);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Writes app.properties (none when text is null), runs PropertiesConfig's static constructor
        /// again in this folder and returns the file's lines as it leaves them, sorted.
        /// </summary>
        private static string[] Configure(String text)
        {
            if (text != null)
            {
                File.WriteAllText("app.properties", text);
            }
            // A static constructor runs only once per process, so without this later tests would
            // read the first test's table.
            typeof(PropertiesConfig).TypeInitializer.Invoke(null, null);
            // An ordinal sort makes the check independent of write order; "manager.url" sorts
            // before "project.name".
            return File.ReadAllLines("app.properties").OrderBy(l => l, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void StartOpensTheWindowWithTheConfiguredTitleAndPage()
        {
            Configure("project.name=Check KB\nmanager.url=http://localhost:9/kb?a=b\n");
            using (Form1 form = new Form1())
            {
                ChromiumWebBrowser browser = Assert.IsType<ChromiumWebBrowser>(Assert.Single(form.Controls));
                Assert.Equal("Check KB", form.Text);
                Assert.Equal(DockStyle.Fill, browser.Dock);
                Assert.Equal("http://localhost:9/kb?a=b", browser.Address);
            }
        }

        [Fact]
        public void NoFileIsWrittenWithBothDefaults()
        {
            Assert.Equal(new[] { "manager.url=http://kb-cluster.example/manager", "project.name=示例知识库" }, Configure(null));
        }

        [Fact]
        public void MissingKeyGetsItsDefaultAndTheFileIsRewritten()
        {
            Assert.Equal(new[] { "manager.url=http://kb-cluster.example/manager", "project.name=Mine" }, Configure("project.name=Mine\n"));
        }

        [Fact]
        public void CompleteFileStaysUntouched()
        {
            String text = "project.name = Mine\r\nmanager.url=http://localhost/kb\r\n";
            Configure(text);
            // Comparing bytes shows no rewrite: the CRLF endings and the spaces around "="
            // survive.
            Assert.Equal(Encoding.UTF8.GetBytes(text), File.ReadAllBytes("app.properties"));
        }

        [Fact]
        public void LoadTrimsSkipsBlankLinesAndSplitsAtTheFirstEquals()
        {
            // " project.name = a=b=c " splits at its first "=" and trims to "a=b=c". "flag" has no
            // "=" and gets an empty value. Blank lines are skipped, so the key "" is never stored
            // and reads as null.
            Configure("project.name = a=b=c \r\n\r\n   \r\nflag\r\nmanager.url=\r\n");
            Assert.Equal("a=b=c", PropertiesConfig.getValue("project.name"));
            Assert.Equal("", PropertiesConfig.getValue("flag"));
            Assert.Equal("", PropertiesConfig.getValue("manager.url"));
            Assert.Null(PropertiesConfig.getValue(""));
        }
    }
}
