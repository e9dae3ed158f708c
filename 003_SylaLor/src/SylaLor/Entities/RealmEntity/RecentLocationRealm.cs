using System;
using PelleNix.Entities.Abstractions;
using SQLite;

namespace SylaLor.Entities.RealmEntity
{
    /// <summary>
    /// A location the user picked recently, per user and company.
    /// </summary>
    [Table("RecentLocation")]
    public class RecentLocationRealm : BaseEntity
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public Guid FK_UserID { get; set; }

        public int CompanyID { get; set; }

        public string AddressName { get; set; }

        public double Latitude { get; set; }

        public double Longtitude { get; set; }
    }
}
