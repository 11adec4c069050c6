using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using GarvaVia.DAL.Storage;
using SQLite;

namespace GarvaVia
{
    /// <summary>
    /// The app's tables over the connection of ISQLite. Each table is created on first use of its
    /// type. Filters run in memory over all rows, so they may read [Ignore]d properties.
    /// </summary>
    public class BaseSQLiteRepository
    {
        readonly ISQLite _sqlite;
        readonly object _lock = new object();
        readonly HashSet<Type> _createdTables = new HashSet<Type>();
        SQLiteConnection _connection;

        public BaseSQLiteRepository(ISQLite sqlite)
        {
            _sqlite = sqlite;
        }

        SQLiteConnection Connection<T>() where T : new()
        {
            if (_connection == null)
            {
                _connection = _sqlite.GetConnection();
            }
            if (_createdTables.Add(typeof(T)))
            {
                _connection.CreateTable<T>();
            }
            return _connection;
        }

        public List<T> GetAll<T>() where T : class, IEntity, new()
        {
            lock (_lock)
            {
                return Connection<T>().Table<T>().ToList();
            }
        }

        /// <summary>
        /// By primary key; a table without one (e.g. Company, whose Id is [Ignore]d) gives its first
        /// row. Null when nothing matches.
        /// </summary>
        public T Get<T>(int key) where T : class, IEntity, new()
        {
            lock (_lock)
            {
                var connection = Connection<T>();
                if (connection.GetMapping<T>().PK == null)
                {
                    return connection.Table<T>().FirstOrDefault();
                }
                return connection.Find<T>(key);
            }
        }

        public T Get<T>(Expression<Func<T, bool>> predicate) where T : class, IEntity, new()
        {
            return GetAll<T>().FirstOrDefault(predicate.Compile());
        }

        public List<T> GetList<T>(Expression<Func<T, bool>> predicate) where T : class, IEntity, new()
        {
            return GetAll<T>().Where(predicate.Compile()).ToList();
        }

        /// <summary>
        /// Inserts the item, or replaces the row with the same primary key. An auto-increment key of
        /// 0 means a new row, whose key is written back to the item. Returns the row id, which is
        /// the key of an integer primary key.
        /// </summary>
        public int Save<T>(T item) where T : class, IEntity, new()
        {
            lock (_lock)
            {
                var connection = Connection<T>();
                SaveItem(connection, item);
                return (int)connection.ExecuteScalar<long>("select last_insert_rowid()");
            }
        }

        public void Save<T>(IEnumerable<T> items) where T : class, IEntity, new()
        {
            lock (_lock)
            {
                var connection = Connection<T>();
                connection.RunInTransaction(() =>
                {
                    foreach (var item in items)
                    {
                        SaveItem(connection, item);
                    }
                });
            }
        }

        static void SaveItem<T>(SQLiteConnection connection, T item) where T : class, IEntity, new()
        {
            if (connection.GetMapping<T>().HasAutoIncPK && item.Id == 0)
            {
                connection.Insert(item);
            }
            else
            {
                connection.InsertOrReplace(item);
            }
        }

        public void DeleteAll<T>() where T : class, IEntity, new()
        {
            lock (_lock)
            {
                Connection<T>().DeleteAll<T>();
            }
        }

        public void Delete<T>(T item) where T : class, IEntity, new()
        {
            lock (_lock)
            {
                Connection<T>().Delete(item);
            }
        }
    }
}
