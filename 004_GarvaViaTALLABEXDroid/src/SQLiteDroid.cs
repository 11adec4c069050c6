using GarvaVia.DAL.Storage;
using SQLite;

namespace GarvaVia.TALLABEX.Droid
{
    /// <summary>
    /// One connection to the SQLite file in the app's data folder, shared by the repository's
    /// callers on any thread (FullMutex).
    /// </summary>
    public class SQLiteDroid : ISQLite
    {
        private readonly SQLiteConnection _connection;

        public SQLiteDroid(string path)
        {
            _connection = new SQLiteConnection(path, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.FullMutex);
        }

        public SQLiteConnection GetConnection()
        {
            return _connection;
        }
    }
}
