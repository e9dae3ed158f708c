/*
 * Contract to open app, Wi-Fi or Bluetooth settings; each method returns a bool.
 */
namespace PelleNix.Core.Interfaces;

public interface IPlatformSettingsService
{
    bool OpenAppSettings();
    bool OpenWifiSettings();
    bool OpenBluetoothSettings();
}
