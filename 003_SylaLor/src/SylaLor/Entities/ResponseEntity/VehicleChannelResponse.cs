/*
 * One camera channel of a vehicle, given by number and name; only ChannelStatus has a backing
 * field and is set through BaseModel's SetProperty.
 */
using PelleNix.Entities.Models;
using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    public class VehicleChannelResponse : BaseModel
    {
        public int Channel { get; set; }
        public string ChannelName { get; set; }

        private CameraChannelStatus _channelStatus;
        public CameraChannelStatus ChannelStatus
        {
            get => _channelStatus;
            set => SetProperty(ref _channelStatus, value);
        }
    }
}
