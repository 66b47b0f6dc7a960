/*
 * Exercises CatalogueManager on a temporary .cat file: creating and opening for write, compacting,
 * closing normally or by force, and the error codes left in LastError. xUnit makes a new instance
 * for each test, so every test gets its own unique file name. Dispose deletes that file
 * afterwards, and File.Delete does not throw when the file was never created, as in
 * MissingFileIsAnError.
 */
using System;
using System.IO;
using Fusion.Scripting;
using Xunit;

namespace Program.Tests
{
    public class CatalogueManagerTests : IDisposable
    {
        private readonly string fFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cat");

        public void Dispose()
        {
            File.Delete(fFile);
        }

        [Fact]
        public void NewCatalogueCompactsAndCloses()
        {
            using (CatalogueManager catalogues = new CatalogueManager())
            {
                // With true the overload creates the catalogue; the text is written only
                // afterwards, so Compact works on the file's current lines.
                FullCatalogue catalogue = catalogues.OpenCatalogue(fFile, FileAccess.Write, true, null);
                File.WriteAllText(fFile, "chair\n~old table\n\nsink\n");
                // Compact drops the line starting with ~ and the empty line, leaving "chair" and
                // "sink".
                Assert.Equal(0, catalogue.Compact());
                Assert.Equal(new[] { "chair", "sink" }, File.ReadAllLines(fFile));
                catalogues.CloseCatalogue(catalogue);
                Assert.Equal(0, catalogues.LastError);
                // A second write open succeeds here only because CloseCatalogue released the first
                // one's hold.
                Assert.NotNull(catalogues.OpenCatalogue(fFile, FileAccess.Write));
            }
        }

        [Fact]
        public void ForceCloseClosesAndReadOpenCannotCompact()
        {
            File.WriteAllText(fFile, "chair\n");
            using (CatalogueManager catalogues = new CatalogueManager())
            {
                catalogues.ForceCloseCatalogue(catalogues.OpenCatalogue(fFile, FileAccess.Write));
                Assert.NotNull(catalogues.OpenCatalogue(fFile, FileAccess.Write));
                // The write open from the line above is still held, yet a plain open succeeds;
                // without write access it refuses to compact with ECG_READ_ONLY.
                Assert.Equal(Module1.ECG_READ_ONLY, catalogues.OpenCatalogue(fFile).Compact());
            }
        }

        [Fact]
        public void MissingFileIsAnError()
        {
            using (CatalogueManager catalogues = new CatalogueManager())
            {
                Assert.Null(catalogues.OpenCatalogue(fFile));
                Assert.Equal(Module1.ECG_NOT_FOUND, catalogues.LastError);
            }
        }

        [Fact]
        public void SecondOpenForWriteIsAnError()
        {
            File.WriteAllText(fFile, "chair\n");
            using (CatalogueManager catalogues = new CatalogueManager())
            {
                catalogues.OpenCatalogue(fFile, FileAccess.Write);
                // The first write open is still held, so a second one returns null and sets
                // ECG_IN_USE.
                Assert.Null(catalogues.OpenCatalogue(fFile, FileAccess.Write));
                Assert.Equal(Module1.ECG_IN_USE, catalogues.LastError);
            }
        }
    }
}
