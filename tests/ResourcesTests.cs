/*
 * Checks that the built program packs every picture and sound its main window names. Paths are
 * collected from the window's markup and code-behind with regular expressions, then compared with
 * the keys of the program's compiled WPF resources.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace fire_dragon.Tests
{
    public class ResourcesTests
    {
        /// <summary>
        /// Reads a value the test assembly carries as metadata; Single throws if the key is missing
        /// or repeated.
        /// </summary>
        static string Setting(string key)
        {
            return typeof(ResourcesTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == key).Value;
        }

        [Fact]
        public void ExePacksEveryPictureAndSoundTheWindowNames()
        {
            string src = Setting("src");
            // Seeded with the compiled window markup, so the window itself must also be packed.
            var named = new HashSet<string> { "mainwindow.baml" };
            foreach (Match m in Regex.Matches(File.ReadAllText(Path.Combine(src, "MainWindow.xaml")), "Source=\"([^\"]+)\""))
                named.Add(m.Groups[1].Value.ToLowerInvariant());
            foreach (Match m in Regex.Matches(File.ReadAllText(Path.Combine(src, "MainWindow.xaml.cs")), "\"((?:images|sunete)/[^\"]+)\""))
                named.Add(m.Groups[1].Value.ToLowerInvariant());

            var packed = new HashSet<string>();
            Assembly exe = Assembly.LoadFrom(Setting("exe"));
            using (var reader = new ResourceReader(exe.GetManifestResourceStream("fire_dragon.g.resources")))
            {
                foreach (DictionaryEntry entry in reader)
                    packed.Add((string)entry.Key);
            }

            // Pins the distinct-name count, including the markup entry, so a pattern that stops
            // matching fails here instead of passing an empty check.
            Assert.Equal(27, named.Count);
            Assert.Empty(named.Except(packed));
        }
    }
}
