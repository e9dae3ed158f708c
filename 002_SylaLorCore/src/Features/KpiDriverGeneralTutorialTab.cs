/*
 * Lists the items of the Tutorial collection from the inherited binding context, one row per item,
 * each bound to its STT, AlertName, Content and IsPlaying. The speaker tap sends the item to the
 * page's PlaySoundCommand.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Styles;

namespace SylaLor.Core.Features;

/// <summary>
/// The guide tab of the overall page: each violation the scores count, what it means, and its
/// warning sound, played by tapping the speaker (Tutorial, PlaySoundCommand).
/// </summary>
public class KpiDriverGeneralTutorialTab : ContentView
{
    public KpiDriverGeneralTutorialTab()
    {
        var list = new VerticalStackLayout { Padding = Dimens.PaddingSm, Spacing = Dimens.SpacingMd };
        // The path resolves against the BindingContext this view inherits, so the list stays empty
        // until that context has Tutorial.
        list.SetBinding(BindableLayout.ItemsSourceProperty, "Tutorial");
        BindableLayout.SetItemTemplate(list, new DataTemplate(CreateRow));
        Content = new ScrollView { Content = list };
    }

    /// <summary>
    /// The DataTemplate calls this once per item, and each row gets that item as its binding
    /// context.
    /// </summary>
    private object CreateRow()
    {
        var number = new CustomLabel { Style = PelleNix.Core.Styles.Styles.BoldText, VerticalOptions = LayoutOptions.Start };
        number.SetBinding(Label.TextProperty, "STT");
        var name = new CustomLabel { Style = PelleNix.Core.Styles.Styles.BoldText };
        name.SetBinding(Label.TextProperty, "AlertName");
        // IsPlaying drives both the name colour and the speaker icon, so the two change together.
        name.SetBinding(Label.TextColorProperty, new Binding("IsPlaying", converter: GpsConverters.KpiDriverTutorialColorConverter));
        var content = new CustomLabel { LineBreakMode = LineBreakMode.WordWrap, TextColor = AppColors.TextSecondaryColor };
        content.SetBinding(Label.TextProperty, "Content");

        var speaker = new ImageIcon { IconColor = AppColors.PrimaryColor, IconSize = Dimens.ImageIconMd, VerticalOptions = LayoutOptions.Center };
        speaker.SetBinding(ImageIcon.SourceProperty, new Binding("IsPlaying", converter: GpsConverters.KpiDriverSpeakerIconConverter));
        var tap = new TapGestureRecognizer();
        // Bound through this tab because the row's context is the item, which has no
        // PlaySoundCommand.
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PlaySoundCommand", source: this));
        // The path "." passes the whole item as the parameter.
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
        speaker.GestureRecognizers.Add(tap);

        var row = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
            ColumnSpacing = Dimens.SpacingSm
        };
        row.Add(number, 0);
        row.Add(new VerticalStackLayout { Spacing = Dimens.SpacingXs, Children = { name, content } }, 1);
        row.Add(speaker, 2);
        return row;
    }
}
