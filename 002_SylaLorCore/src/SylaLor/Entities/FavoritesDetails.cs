/*
 * SQLite table mapping for favorite detail rows, each keyed by a unique double Id and holding a
 * DataSet and Field under a numeric FavId.
 */
using PelleNix.Entities.Abstractions;
using SQLite;

namespace SylaLor.Entities
{
    [Table("FavoritesDetails")]
    public class FavoritesDetails : BaseEntity
    {
        [Indexed, PrimaryKey, NotNull]
        public double Id { get; set; }
        public double FavId { get; set; }
        public string DataSet { get; set; }
        public string Field { get; set; }
    }
}
