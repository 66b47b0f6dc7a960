/*
 * Checks ScriptManager against the TestScripts.dll assembly: listing entry points with names for a
 * culture, running one on a catalogue's script object, and the error messages for assemblies and
 * classes that do not fit. ss_cat matches the catalogue object type that ScriptHost passes.
 */
using System;
using System.IO;
using System.Reflection;
using Fusion.Scripting;
using Xunit;

namespace Program.Tests
{
    public unsafe class ScriptManagerTests
    {
        private const string Script = "TestScripts.dll";
        private const short ss_cat = 5000;

        [Fact]
        public void ListsEntryPointsWithCultureNames()
        {
            using (ScriptManager scripts = new ScriptManager(IntPtr.Zero))
            {
                // Four entry points are counted; NoMain, used further down, is not among them.
                Assert.Equal(4UL, scripts.CountMethods(Script, essEntryPoint.ESS_ENTRY_MAIN));
                var methods = scripts.GetMethods(Script, essEntryPoint.ESS_ENTRY_MAIN, "de-DE");
                Assert.Equal(new[] { "CatalogueCheck", "RoomCheck", "WrongSignature", "NoParameter" }, methods[0]);
                // For de-DE, CatalogueCheck has a German name, RoomCheck shows "Room check", and
                // the last two keep their class names.
                Assert.Equal(new[] { "Katalogprüfung", "Room check", "WrongSignature", "NoParameter" }, methods[1]);
            }
        }

        [Fact]
        public void RunsEntryPointOnTheHostsObject()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cat");
            File.WriteAllText(file, "chair\n");
            using (CatalogueManager catalogues = new CatalogueManager())
            using (ScriptManager scripts = new ScriptManager(IntPtr.Zero))
            {
                FullCatalogue catalogue = catalogues.OpenCatalogue(file);
                object result;
                // The catalogue's script object is passed as the host object with type ss_cat;
                // zero means success and the result is the string the entry point returned.
                Assert.Equal(0, scripts.RunMethod(Script, "CatalogueCheck", essEntryPoint.ESS_ENTRY_MAIN, (IntPtr)catalogue.GetScriptObj(), ss_cat, out result));
                Assert.Equal("checked Catalogue", result);
            }
            File.Delete(file);
        }

        [Fact]
        public void MissingAssemblyKeepsTheLoadError()
        {
            using (ScriptManager scripts = new ScriptManager(IntPtr.Zero))
            {
                object result;
                short err = scripts.RunMethod("NoSuchScript.dll", "CatalogueCheck", essEntryPoint.ESS_ENTRY_MAIN, IntPtr.Zero, ss_cat, out result);
                // A missing assembly gives the load error's message, while message 20 holds the
                // underlying reason, as ScriptHost prints for error 60.
                Assert.Equal("Unable to load assembly", scripts.GetErrorMessage(err));
                Assert.NotEmpty(scripts.GetErrorMessage(20));
            }
        }

        [Fact]
        public void AnAssemblyThatIsNowhereIsNotFound()
        {
            // The script is copied into a fresh directory beside a native.dll that is not an
            // assembly.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.Copy(Script, Path.Combine(dir, Script));
            File.WriteAllText(Path.Combine(dir, "native.dll"), "no assembly");
            using (ScriptManager scripts = new ScriptManager(IntPtr.Zero))
            {
                // before any script is loaded, and then beside a script with a file that is no assembly
                Assert.Throws<FileNotFoundException>(() => Assembly.Load("NoSuchAssembly"));
                // Loading the script from that directory must not change how unknown assemblies
                // fail to resolve: Assembly.Load still throws FileNotFoundException afterwards.
                scripts.CountMethods(Path.Combine(dir, Script), essEntryPoint.ESS_ENTRY_MAIN);
                Assert.Throws<FileNotFoundException>(() => Assembly.Load("NoSuchAssembly"));
            }
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Each class gives a distinct error: no suitable main, a main with the wrong parameters,
        /// or no main for this entry point.
        /// </summary>
        [Theory]
        [InlineData("NoMain", "No suitable public static main method is defined")]
        [InlineData("WrongSignature", "Main method has the wrong parameters")]
        [InlineData("NoParameter", "Main method does not exist with this entry point")]
        public void EntryPointThatDoesNotFitGivesItsError(string className, string error)
        {
            using (ScriptManager scripts = new ScriptManager(IntPtr.Zero))
            {
                object result;
                short err = scripts.RunMethod(Script, className, essEntryPoint.ESS_ENTRY_MAIN, IntPtr.Zero, ss_cat, out result);
                Assert.Equal(error, scripts.GetErrorMessage(err));
            }
        }
    }
}
