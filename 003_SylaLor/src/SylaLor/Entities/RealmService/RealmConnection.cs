using System;
using System.IO;
using Microsoft.Maui.Storage;
using SQLite;

namespace SylaLor.Entities.RealmService
{
    /// <summary>
    /// Keeps the local database in the app's data folder. The file is opened lazily because the
    /// data folder is known only once the platform is up.
    /// </summary>
    public class RealmConnection : IRealmConnection
    {
        private const string DatabaseFileName = "localstore.db3";

        private readonly Lazy<SQLiteConnection> connection =
            new Lazy<SQLiteConnection>(() => new SQLiteConnection(Path.Combine(FileSystem.AppDataDirectory, DatabaseFileName)));

        public SQLiteConnection Connection => connection.Value;
    }
}
