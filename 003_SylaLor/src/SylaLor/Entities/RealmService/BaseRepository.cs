/*
 * Reads and writes rows of any type with a parameterless constructor through one sqlite-net
 * connection; every call goes through Connection<T>, which runs CreateTable the first time this
 * instance meets a type.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using SQLite;

namespace SylaLor.Entities.RealmService
{
    public class BaseRepository : IBaseRepository
    {
        private readonly IRealmConnection realmConnection;
        private readonly HashSet<Type> createdTables = new HashSet<Type>();

        public BaseRepository(IRealmConnection realmConnection)
        {
            this.realmConnection = realmConnection;
        }

        public List<T> All<T>() where T : new()
        {
            return Table<T>().ToList();
        }

        public List<T> Find<T>(Expression<Func<T, bool>> predicate) where T : new()
        {
            return Table<T>().Where(predicate).ToList();
        }

        public void AddRange<T>(IEnumerable<T> items) where T : new()
        {
            var connection = Connection<T>();
            connection.RunInTransaction(() =>
            {
                foreach (var item in items)
                {
                    // Update matches on primary key and returns the number of rows it changed; 0
                    // means no such row exists yet, so the item is inserted. The transaction rolls
                    // back the whole batch if any item throws.
                    if (connection.Update(item) == 0)
                    {
                        connection.Insert(item);
                    }
                }
            });
        }

        private TableQuery<T> Table<T>() where T : new()
        {
            return Connection<T>().Table<T>();
        }

        /// <summary>
        /// The connection, with the row type's table created (or brought up to date) on first use.
        /// </summary>
        private SQLiteConnection Connection<T>() where T : new()
        {
            var connection = realmConnection.Connection;
            // Checking and creating under one lock keeps two threads from both running CreateTable
            // for a new type.
            lock (createdTables)
            {
                if (createdTables.Add(typeof(T)))
                {
                    connection.CreateTable<T>();
                }
            }
            return connection;
        }
    }
}
