using SQLite;

namespace SylaLor.Entities.RealmService
{
    /// <summary>
    /// The app's local database.
    /// </summary>
    public interface IRealmConnection
    {
        /// <summary>
        /// The open database connection; the file is opened on first use.
        /// </summary>
        SQLiteConnection Connection { get; }
    }
}
