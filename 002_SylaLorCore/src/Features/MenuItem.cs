/*
 * Holds a menu entry's display data; only Title is generated as an observable property, so setting
 * the other properties raises no change notification.
 */
using PelleNix.Entities.Models;
using SylaLor.Entities.Enums;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Graphics;
namespace SylaLor.Core.Features
{
    public partial class MenuItem : BaseModel
    {
        public string Icon { get; set; }
        [ObservableProperty]
        private string title;
        public string Url { get; set; }
        public MenuType MenuType { get; set; }
        public Color IconColor { get; set; }
        public bool IsEnable { get; set; }

        /// <summary>
        /// Raises a Title change without assigning a value, so bindings re-read Title.
        /// </summary>
        public void UpdateMenuTitle()
        {
            OnPropertyChanged(nameof(Title));
        }
    }
}
