/*
 * Base activity that fixes font scale at 1.0 before the base context attaches, so the system
 * text-size setting doesn't scale text.
 */
using Android.Content;
using Android.Content.Res;
using PelleNix.Core.Platforms.Droid;

namespace SylaLor.Core.Platforms.Droid;

public abstract class GpsBaseActivity : BaseActivity
{
    protected override void AttachBaseContext(Context @base)
    {
        // Copying the incoming configuration means FontScale is the only value that differs from
        // it.
        Configuration overrideConfiguration = new Configuration(@base.Resources.Configuration);
        overrideConfiguration.FontScale = 1.0f;
        ApplyOverrideConfiguration(overrideConfiguration);

        base.AttachBaseContext(@base);
    }
}
