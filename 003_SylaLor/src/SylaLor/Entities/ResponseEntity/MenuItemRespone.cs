/*
 * Describes one menu item: its key, NameByCulture name, mobile icon, disabled flag, view
 * permission id and parent id. IsFavorited and BadgeCount are its changeable parts, and both
 * setters go through the inherited SetProperty.
 */
using PelleNix.Entities.Models;

namespace SylaLor.Entities.ResponseEntity
{
    public class MenuItemRespone : BaseModel
    {
        public int PK_MenuItemID { get; set; }
        public string NameByCulture { get; set; }
        public string IconMobile { get; set; }
        public string MenuKey { get; set; }
        public bool IsDisable { get; set; }
        public int PermissionViewID { get; set; }
        /// <summary>
        /// MenuItemParentID is a non-nullable int, so an item always carries a parent number, which
        /// is 0 if unset.
        /// </summary>
        public int MenuItemParentID { get; set; }

        private bool _isFavorited;
        public bool IsFavorited
        {
            get => _isFavorited;
            set => SetProperty(ref _isFavorited, value);
        }

        private int _badgeCount;
        public int BadgeCount
        {
            get => _badgeCount;
            set => SetProperty(ref _badgeCount, value);
        }
    }
}
