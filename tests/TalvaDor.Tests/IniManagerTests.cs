/*
 * Checks IniManager on small temporary files: misses fall back to the default, and writes leave
 * other sections intact.
 */
using System.IO;
using Xunit;

namespace TalvaDor.Tests
{
    public class IniManagerTests
    {
        /// <summary>
        /// GetTempFileName creates an empty file, and xUnit builds a new instance per test, so each
        /// test gets its own file.
        /// </summary>
        private readonly string _path = Path.GetTempFileName();

        [Fact]
        public void MissingSectionOrKeyGivesTheDefault()
        {
            File.WriteAllLines(_path, new[] { "[other]", "version=3", "[info]", "link=x" });
            var ini = new IniManager(_path);
            Assert.Equal("-1", ini.GetString("missing", "version", "-1"));
            Assert.Equal("-1", ini.GetString("info", "version", "-1"));
        }

        [Fact]
        public void RewritingAKeyChangesItInPlaceAndLeavesOtherSectionsAlone()
        {
            File.WriteAllLines(_path, new[] { "[info]", "version = 3", "exe_name=a.exe", "", "[other]", "version=3" });
            var ini = new IniManager(_path);
            ini.WriteString("info", "version", "4");
            ini.WriteString("other", "link", "x");

            // The rewritten key loses its spaces; the new key lands after the last entry of
            // [other].
            Assert.Equal(new[] { "[info]", "version=4", "exe_name=a.exe", "", "[other]", "version=3", "link=x" }, File.ReadAllLines(_path));
        }
    }
}
