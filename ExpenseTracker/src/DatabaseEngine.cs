using System;
using System.IO;

namespace ExpenseTracker
{
    /// <summary>
    /// Locates the database file, Database.sdf in the user's local application data folder, and
    /// creates it with its tables when it is missing.
    /// </summary>
    public class DatabaseEngine
    {
        static DatabaseEngine instance;

        public static DatabaseEngine Default
        {
            get { return instance ?? (instance = new DatabaseEngine()); }
        }

        public string DatabaseFile { get; private set; }

        public string ConnectionString
        {
            get { return "Data Source=" + DatabaseFile; }
        }

        public DatabaseEngine()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ExpenseTracker");
            Directory.CreateDirectory(folder);
            DatabaseFile = Path.Combine(folder, "Database.sdf");

            if (!File.Exists(DatabaseFile))
            {
                using (DatabaseDataContext context = new DatabaseDataContext(ConnectionString))
                    context.CreateDatabase();
            }
        }
    }
}
