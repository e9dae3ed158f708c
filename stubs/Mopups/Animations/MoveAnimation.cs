// Stand-in for Mopups' MoveAnimation (the real library is not available here).
using System.ComponentModel;
using System.Globalization;
using Mopups.Enums;
using Mopups.Interfaces;

namespace Mopups.Animations;

/// <summary>
/// Slides the popup in from <see cref="PositionIn"/> and out to <see cref="PositionOut"/>;
/// durations are in milliseconds.
/// </summary>
public class MoveAnimation : IPopupAnimation
{
    public MoveAnimationOptions PositionIn { get; set; }

    public MoveAnimationOptions PositionOut { get; set; }

    public uint DurationIn { get; set; } = 300;

    public uint DurationOut { get; set; } = 300;

    [TypeConverter(typeof(EasingNameConverter))]
    public Easing EasingIn { get; set; } = Easing.SinOut;

    [TypeConverter(typeof(EasingNameConverter))]
    public Easing EasingOut { get; set; } = Easing.SinIn;

    public bool HasBackgroundAnimation { get; set; } = true;
}

/// <summary>
/// Reads an easing name such as "SinOut" in XAML. The compiled XAML cannot convert to Easing
/// through the type's own converter (it fails with "Value cannot be null. (Parameter 'type')").
/// </summary>
public class EasingNameConverter : TypeConverter
{
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        => new Microsoft.Maui.Converters.EasingTypeConverter().ConvertFrom(context, culture, value);
}
