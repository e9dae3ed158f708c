/*
 * SQLite table mapping for favorites: each row has a unique string key, a description and an
 * integer type.
 */
using System;
using PelleNix.Entities.Abstractions;
using SQLite;

namespace SylaLor.Entities
{
    [Table("Favorites")]
    public class Favorites: BaseEntity
    {
        [Indexed, PrimaryKey, NotNull]
        public string FavKey { get; set; }
        public string FavDesc { get; set; }
        public int Type { get; set; }
    }
}
