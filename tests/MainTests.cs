/*
 * Checks Main's file and string helpers with xUnit facts. The file tests work in a new GUID-named
 * directory under the temp path and delete it recursively in finally, so failed assertions leave
 * no files behind.
 */
using System;
using System.IO;
using Xunit;

namespace zenteMex
{
    public class MainTests
    {
        [Fact]
        public void FileIsNewer_VergleichtAenderungszeit()
        {
            string sPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(sPath);
            try
            {
                string sDatei1 = Path.Combine(sPath, "1.xlsx");
                string sDatei2 = Path.Combine(sPath, "2.xlsx");
                File.WriteAllText(sDatei1, "1");
                File.WriteAllText(sDatei2, "2");
                // The first file gets the later write time, so FileIsNewer must return true only
                // with that file as its first argument.
                File.SetLastWriteTime(sDatei1, new DateTime(2026, 1, 2));
                File.SetLastWriteTime(sDatei2, new DateTime(2026, 1, 1));
                Assert.True(Main.FileIsNewer(sDatei1, sDatei2));
                Assert.False(Main.FileIsNewer(sDatei2, sDatei1));
            }
            finally
            {
                Directory.Delete(sPath, true);
            }
        }

        [Fact]
        public void FileExists_DirectoryExists_LeerFehlendVorhanden()
        {
            string sPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string sDatei = Path.Combine(sPath, "wingaeb Preisspiegel 1.0.0.xlsm");
            // Empty paths must give false, and the missing-path checks run before the directory
            // and file are created.
            Assert.False(Main.FileExists(""));
            Assert.False(Main.DirectoryExists(""));
            Assert.False(Main.FileExists(sDatei));
            Assert.False(Main.DirectoryExists(sPath));
            Directory.CreateDirectory(sPath);
            try
            {
                File.WriteAllText(sDatei, "");
                Assert.True(Main.FileExists(sDatei));
                Assert.True(Main.DirectoryExists(sPath));
            }
            finally
            {
                Directory.Delete(sPath, true);
            }
        }

        [Fact]
        public void Left_Right_Version()
        {
            string Version = "1.0.0.0";
            // Length 7 minus 2 gives 5, so Left keeps the first five characters, 1.0.0.
            Assert.Equal("1.0.0", Main.Left(Version, Version.Length - 2));
            Assert.Equal("0.0", Main.Right(Version, 3));
            // Counts above the length of 7 must return an empty string rather than throw.
            Assert.Equal("", Main.Left(Version, 8));
            Assert.Equal("", Main.Right(Version, 8));
        }
    }
}
