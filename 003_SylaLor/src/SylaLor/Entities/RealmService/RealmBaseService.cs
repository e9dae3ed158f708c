/*
 * Lets callers work with TDto objects while TRealm rows are what gets stored: reads fetch TRealm
 * rows from the repository and map the list to TDto, and writes map TDto to TRealm before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using PelleNix.Service.Utilities;

namespace SylaLor.Entities.RealmService
{
    /// <summary>
    /// Maps items to rows and back with the mapper and keeps the rows through the repository.
    /// </summary>
    public class RealmBaseService<TRealm, TDto> : IRealmBaseService<TRealm, TDto>
        where TRealm : new()
        where TDto : new()
    {
        private readonly IBaseRepository baseRepository;
        private readonly IMapper mapper;

        public RealmBaseService(IBaseRepository baseRepository, IMapper mapper)
        {
            this.baseRepository = baseRepository;
            this.mapper = mapper;
        }

        public List<TDto> All()
        {
            return mapper.MapListProperties<TDto>(baseRepository.All<TRealm>());
        }

        /// <summary>
        /// The predicate is written against TRealm rows, not TDto, because the repository applies
        /// it in its query before any mapping.
        /// </summary>
        public List<TDto> Find(Expression<Func<TRealm, bool>> predicate)
        {
            return mapper.MapListProperties<TDto>(baseRepository.Find(predicate));
        }

        public virtual void AddRange(IEnumerable<TDto> items)
        {
            baseRepository.AddRange(mapper.MapListProperties<TRealm>(items));
        }
    }
}
