/*
 * Holds one tutorial alert with a sound path, an STT, a name and content. IsPlaying is its only
 * member whose setter goes through the inherited SetProperty instead of a plain auto-property.
 */
using PelleNix.Entities.Models;

namespace SylaLor.Entities.ResponseEntity
{
    public class KpiDriverTutorialDataByGeneralResponse : BaseModel
    {
        public string SoundPath { get; set; }
        public int STT { get; set; }
        public string AlertName { get; set; }
        public string Content { get; set; }

        private bool _isPlaying;
        public bool IsPlaying
        {
            get => _isPlaying;
            set => SetProperty(ref _isPlaying, value);
        }
    }
}
