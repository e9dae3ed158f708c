using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SylaLor.Entities.RealmService
{
    /// <summary>
    /// Local storage of <typeparamref name="TDto"/> items, kept as <typeparamref name="TRealm"/>
    /// rows.
    /// </summary>
    public interface IRealmBaseService<TRealm, TDto>
        where TRealm : new()
        where TDto : new()
    {
        List<TDto> All();

        /// <summary>
        /// The stored items whose rows match the predicate.
        /// </summary>
        List<TDto> Find(Expression<Func<TRealm, bool>> predicate);

        /// <summary>
        /// Stores the items; an item whose row is already stored replaces it.
        /// </summary>
        void AddRange(IEnumerable<TDto> items);
    }
}
