/*
 * Android implementation of ICameraSnapShotServices that declares no members of its own.
 */
using Android.Content;
using Android.Graphics;

using Microsoft.Maui.ApplicationModel;

using PelleNix.Utilities.Logger;

using SylaLor.Core.Interfaces;

namespace SylaLor.Core.Platforms.Android.DependencyServices
{
    public class CameraSnapShotServices : ICameraSnapShotServices
    {
    }
}
