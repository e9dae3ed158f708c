/*
 * Builds the visual row for one day's point entry as a four-column grid: a formatted date, the
 * rank score, the summary rank name and a search icon. Each label binds to properties of the row's
 * own binding context, so one template serves every item. Tapping the icon runs the page-level
 * PushDetailPointMeCommand with that row's item as the parameter. That is the only path from a row
 * back to the owning tab.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features
{
    public partial class KpiDriverMonthPointMeTab : ContentView
    {
        private sealed class PointMeRowTemplate
        {
            /// <summary>
            /// Kept only so the tap command can bind against owner.root rather than the row item.
            /// </summary>
            private readonly KpiDriverMonthPointMeTab owner;

            public PointMeRowTemplate(KpiDriverMonthPointMeTab owner)
            {
                this.owner = owner;
            }

            internal object LoadDataTemplate()
            {
                // Star widths split the row 2:1:1:1; in a 400-unit-wide row the columns get 160,
                // 80, 80 and 80.
                var grid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition(new GridLength(0.4, GridUnitType.Star)),
                        new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                        new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                        new ColumnDefinition(new GridLength(0.2, GridUnitType.Star))
                    },
                    ColumnSpacing = Dimens.NoSpacing
                };

                var dateLabel = new CustomLabel
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    TextColor = AppColors.PrimaryColor,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetColumn(dateLabel, 0);
                // The date passes through DateConverter, so the label shows converted text rather
                // than the raw value.
                dateLabel.SetBinding(Label.TextProperty, new Binding("Date", converter: AppConverters.DateConverter));
                grid.Children.Add(dateLabel);

                var scoreLabel = new CustomLabel
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetColumn(scoreLabel, 1);
                scoreLabel.SetBinding(Label.TextProperty, new Binding("RankScore"));
                grid.Children.Add(scoreLabel);

                var rankLabel = new CustomLabel
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetColumn(rankLabel, 2);
                rankLabel.SetBinding(Label.TextProperty, new Binding("SummaryRankName"));
                grid.Children.Add(rankLabel);

                var detailIcon = new ImageIcon
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetColumn(detailIcon, 3);
                // Color and image are set once, not bound, so every row shows the same icon.
                detailIcon.SetValue(ImageIcon.IconColorProperty, AppColors.TextPrimaryColor);
                detailIcon.SetValue(ImageIcon.SourceProperty, "ic_search");

                var tapGesture = new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1
                };
                // The source is set explicitly because the row's context is the item, which has no
                // such command. The path then reads the command from root's BindingContext.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PushDetailPointMeCommand", source: owner.root));
                // The "." path passes the whole row item, not one of its properties, to the
                // command.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                detailIcon.GestureRecognizers.Add(tapGesture);
                grid.Children.Add(detailIcon);

                // The object return type matches the Func<object> factory that a MAUI DataTemplate
                // accepts.
                return grid;
            }
        }
    }
}
