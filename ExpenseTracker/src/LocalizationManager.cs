using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Threading;

namespace ExpenseTracker
{
    /// <summary>
    /// The resources of one form or view type (ApplyResources, GetObject and GetString read its
    /// .resx), and the program's texts from the current UI language's file in the Languages folder.
    /// English is shipped and stands in for any text that another language's file lacks.
    /// </summary>
    public class LocalizationManager : ComponentResourceManager
    {
        const string FallbackLanguage = "en";
        static readonly Dictionary<string, LocalizationFile> files = new Dictionary<string, LocalizationFile>();

        public LocalizationManager(Type type)
            : base(type)
        {
        }

        public static string LoadString(string name)
        {
            return Lookup("Strings", name);
        }

        /// <summary>
        /// An array is a section of its own, its items named 0, 1, 2 and so on.
        /// </summary>
        public static string[] LoadArray(string name)
        {
            List<string> items = new List<string>();
            string item;
            while ((item = Lookup(name, items.Count.ToString(CultureInfo.InvariantCulture))) != null)
                items.Add(item);
            return items.ToArray();
        }

        static string Lookup(string section, string name)
        {
            return GetFile(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName).GetString(section, name)
                ?? GetFile(FallbackLanguage).GetString(section, name);
        }

        static LocalizationFile GetFile(string language)
        {
            lock (files)
            {
                LocalizationFile file;
                if (!files.TryGetValue(language, out file))
                {
                    string path = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages"), language + ".txt");
                    file = new LocalizationFile(File.Exists(path) ? File.ReadAllText(path) : string.Empty);
                    files[language] = file;
                }
                return file;
            }
        }
    }
}
