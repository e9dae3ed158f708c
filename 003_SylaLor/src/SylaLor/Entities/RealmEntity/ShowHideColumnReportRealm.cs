using PelleNix.Entities.Abstractions;
using SQLite;

namespace SylaLor.Entities.RealmEntity
{
    /// <summary>
    /// A report column's stored show/hide setting, per report table and language.
    /// </summary>
    [Table("ShowHideColumnReport")]
    public class ShowHideColumnReportRealm : BaseEntity
    {
        /// <summary>
        /// Table, language and column id together, so saving a column again replaces its row.
        /// </summary>
        [PrimaryKey]
        public string RowKey
        {
            get => $"{IDTable}_{LanguageID}_{Id}";
            set { }
        }

        /// <summary>
        /// The column's id within its report table.
        /// </summary>
        public long Id { get; set; }

        [Indexed]
        public int IDTable { get; set; }

        public int LanguageID { get; set; }

        /// <summary>
        /// The column title's localization key; the title itself is not stored.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Whether the column is shown.
        /// </summary>
        public bool Value { get; set; }

        /// <summary>
        /// Whether the user may change the setting.
        /// </summary>
        public bool IsEnable { get; set; }
    }
}
