using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SylaLor.Entities.RealmService
{
    /// <summary>
    /// Reads and writes rows of the local database; each row type is its own table.
    /// </summary>
    public interface IBaseRepository
    {
        List<T> All<T>() where T : new();

        List<T> Find<T>(Expression<Func<T, bool>> predicate) where T : new();

        /// <summary>
        /// Stores the rows: a row whose primary key is already stored replaces it, any other is
        /// added.
        /// </summary>
        void AddRange<T>(IEnumerable<T> items) where T : new();
    }
}
