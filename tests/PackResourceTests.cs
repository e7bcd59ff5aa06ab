/*
 * Scans every DLL and EXE in Design's build output for pack URI strings, then checks that each one
 * names a key in the compiled resources of the assembly it points to. PackUris searches the raw
 * bytes for the prefix in both UTF-16 and UTF-8, IndexOf does the byte search, and ResourceKeys
 * lists the entries of "<name>.g.resources". Unresolved URIs are collected rather than asserted
 * one by one, so a single failure reports all of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using Xunit;

namespace AccountingTests
{
    // The images and dictionaries the screens load by pack URI at construction (pagers, main page,
    // personnel register, theme editor...): a missing one throws and the screen never opens.
    public class PackResourceTests
    {
        /// <summary>
        /// Searched for as raw bytes in each encoding and cut off before the assembly name and path
        /// are split.
        /// </summary>
        const string Prefix = "pack://application:,,,/";

        [Fact]
        public void Every_pack_uri_in_the_built_program_names_a_resource_of_its_assemblies()
        {
            // Climbs four folders up from the test assembly's folder to reach Design's Debug net48
            // output, so the test relies on that build layout.
            string output = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(PackResourceTests).Assembly.Location),
                "..", "..", "..", "..", "Design", "bin", "Debug", "net48"));
            var assemblies = Directory.GetFiles(output).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe")).ToList();

            var uris = new SortedSet<string>();
            foreach (string file in assemblies)
                uris.UnionWith(PackUris(File.ReadAllBytes(file)));
            // A known URI must be found, so the test cannot pass just because the scan found
            // nothing.
            Assert.Contains(Prefix + "Media;component/image/first.png", uris);

            var unresolved = new List<string>();
            foreach (string uri in uris)
            {
                // For "Media;component/image/first.png" the split gives "Media" and
                // "image/first.png"; the limit of 2 keeps any later ";component/" inside the path.
                string[] parts = uri.Substring(Prefix.Length).Split(new[] { ";component/" }, 2, StringSplitOptions.None);
                // Anything after a ';' in the assembly part, such as a version or key, is dropped,
                // leaving the bare assembly name.
                string name = parts[0].Split(';')[0];
                // The path is unescaped and lowercased so that it can match the resource keys,
                // which the lookup below compares exactly.
                string path = Uri.UnescapeDataString(parts[1]).ToLowerInvariant();
                if (path.EndsWith(".xaml"))
                    path = path.Substring(0, path.Length - 5) + ".baml"; // XAML ships compiled
                if (path.Length == 0)
                    continue; // a base address the code appends to, not a resource
                string assembly = assemblies.FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name);
                // A URI naming an assembly that is not in the output counts as unresolved, and so
                // does one whose path is not a key.
                if (assembly == null || !ResourceKeys(assembly, name).Contains(path))
                    unresolved.Add(uri);
            }
            Assert.Empty(unresolved);
        }

        // Pack URIs in an assembly: code strings (UTF-16) and compiled XAML (UTF-8).
        static IEnumerable<string> PackUris(byte[] bytes)
        {
            foreach (Encoding encoding in new Encoding[] { Encoding.Unicode, Encoding.UTF8 })
            {
                // Encoding.Unicode is little-endian UTF-16, so each character takes two bytes.
                int width = encoding == Encoding.Unicode ? 2 : 1;
                byte[] prefix = encoding.GetBytes(Prefix);
                // Restarting one byte past the last match finds every occurrence, however close
                // together.
                for (int at = IndexOf(bytes, prefix, 0); at >= 0; at = IndexOf(bytes, prefix, at + 1))
                {
                    var text = new StringBuilder();
                    for (int i = at; i + width <= bytes.Length; i += width)
                    {
                        // Builds the character from the low byte and then the high byte; a control
                        // character, space, non-ASCII value, quote or '<' ends the URI.
                        int c = width == 2 ? bytes[i] | bytes[i + 1] << 8 : bytes[i];
                        if (c <= 0x20 || c >= 0x7F || c == '"' || c == '\'' || c == '<')
                            break;
                        text.Append((char)c);
                    }
                    string uri = text.ToString();
                    // The byte before a UTF-8 match is used as a length only when it is no larger
                    // than the text read; otherwise the whole run is kept.
                    if (width == 1 && at > 0 && bytes[at - 1] <= uri.Length)
                        uri = uri.Substring(0, bytes[at - 1]); // a compiled XAML string carries its length before it
                    if (uri.Contains(";component/"))
                        yield return uri;
                }
            }
        }

        static int IndexOf(byte[] bytes, byte[] value, int start)
        {
            // Jumps between occurrences of the first byte with Array.IndexOf and stops once fewer
            // than value.Length bytes remain, so the compare never reads past the end; returns the
            // first match at or after start, or -1.
            for (int i = Array.IndexOf(bytes, value[0], start); i >= 0 && i <= bytes.Length - value.Length; i = Array.IndexOf(bytes, value[0], i + 1))
            {
                int j = 0;
                while (j < value.Length && bytes[i + j] == value[j])
                    j++;
                if (j == value.Length)
                    return i;
            }
            return -1;
        }

        static HashSet<string> ResourceKeys(string file, string name)
        {
            var keys = new HashSet<string>();
            // An assembly without a "<name>.g.resources" stream gives an empty set, so every URI
            // into it is unresolved.
            Stream stream = Assembly.LoadFile(file).GetManifestResourceStream(name + ".g.resources");
            if (stream != null)
                using (var reader = new ResourceReader(stream))
                    foreach (DictionaryEntry entry in reader)
                        keys.Add((string)entry.Key);
            return keys;
        }
    }
}
