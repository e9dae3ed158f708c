/*
 * Android application entry point that builds the MAUI app through MauiProgram.CreateMauiApp when
 * the platform asks for it; the JNI constructor lets the Android runtime create the instance.
 */
using Android.App;
using Android.Runtime;

namespace SylaLor.DRALAVO;

[Application]
[MetaData(name: "com.google.android.maps.v2.API_KEY", Value = "YOUR_GOOGLE_MAPS_API_KEY")]
public class MainApplication : MauiApplication
{
    public MainApplication(IntPtr handle, JniHandleOwnership ownership)
        : base(handle, ownership)
    {
    }

    protected override MauiApp CreateMauiApp()
    {
        return MauiProgram.CreateMauiApp();
    }

    public override void OnCreate()
    {
        base.OnCreate();
    }
}
