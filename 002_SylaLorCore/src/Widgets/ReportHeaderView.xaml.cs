/*
 * Code-behind for a header view. It loads its XAML layout and exposes one bindable date-picker
 * type property.
 */
using PelleNix.Core.Widgets;
using SylaLor.Core.Constants;

namespace SylaLor.Core.Widgets
{
    public partial class ReportHeaderView : ContentView
    {

        public DatePickerType DatePickerType
        {
            get => (DatePickerType)GetValue(DatePickerTypeProperty);
            set => SetValue(DatePickerTypeProperty, value);
        }

        /// <summary>
        /// Defaults to DateTime when nothing is bound or set.
        /// </summary>
        public static readonly BindableProperty DatePickerTypeProperty =
            BindableProperty.Create(nameof(DatePickerType), typeof(DatePickerType), typeof(ReportHeaderView), DatePickerType.DateTime);

        public ReportHeaderView()
        {
            InitializeComponent();
        }
    }
}
