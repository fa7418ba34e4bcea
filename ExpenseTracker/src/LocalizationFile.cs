/*
 * Parses INI-style text into named sections of name=value strings and answers lookups by section
 * and name. ParseFile gathers each section's lines, header included, and passes them to
 * ParseSection when the next header or the end of the text is reached.
 */
namespace ExpenseTracker {

using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;

internal class LocalizationFile
{
    private Dictionary<string, StringDictionary> resources = new Dictionary<string, StringDictionary>();
    
    public LocalizationFile(string fileContents)
    {
        ParseFile(fileContents);
    }

    /// <summary>
    /// Returns null for an unknown section. For a known section, the StringDictionary indexer gives
    /// null for a missing name and matches names without regard to case.
    /// </summary>
    public string GetString(string section, string name){
        StringDictionary dictionary;
        if (resources.TryGetValue(section, out dictionary)) {
            return dictionary[name];
        } else {
            return null;
        }
    }

    private void ParseFile(string fileContents){
        using (StringReader reader = new StringReader(fileContents)) {
            StringCollection currentSection = new StringCollection();
            string line;
            string sectionName = null;
            while ((line = reader.ReadLine()) != null) {
                line = line.Trim(' ', '\t');
                if (line.Length == 0 || line[0] == ';') {
                    continue;
                }
                // The header line also falls through and is added below, which is why ParseSection
                // starts at index 1. A section with only a header still yields an empty
                // dictionary, and a repeated section name replaces the earlier entries.
                if (line[0] == '[' && line[line.Length-1] == ']') {
                    if (currentSection.Count > 0) {
                        resources[sectionName] = ParseSection(currentSection);
                        currentSection.Clear();
                    }
                    // Trim strips every leading and trailing bracket, so "[[Menu]]" names section
                    // Menu.
                    sectionName = line.Trim('[', ']');
                }
                // Lines that come before the first header belong to no section and are skipped.
                if (sectionName != null)
                    currentSection.Add(line);
            }
            
            if (currentSection.Count > 0 && sectionName != null) {
                resources[sectionName] = ParseSection(currentSection);
            }
        }
    }

    private StringDictionary ParseSection(StringCollection lines) {
        StringDictionary dictionary = new StringDictionary();
        for (int i = 1; i < lines.Count; i++) {
            // The name ends at the first '=', so a value may contain '='; a line without one makes
            // the whole file fail with a FormatException.
            string[] parts = lines[i].Split(new char[] { '=' }, 2);
            if (parts.Length == 2) {
                string name = parts[0].Trim();
                string value = parts[1].Trim();
                // A literal backslash-n in a value, as in "Line1\nLine2", becomes a real line
                // break.
                dictionary[name] = value.Replace("\\n", System.Environment.NewLine);
            } else {
                throw new System.FormatException(lines[i]);
            }
        }
        return dictionary;
    }
}
}
