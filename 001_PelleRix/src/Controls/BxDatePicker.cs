using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace PelleRix.Controls
{
    /// <summary>
    /// Date picker bound to a nullable date: a date given shows in the picker, a date picked is
    /// written back. UnfocusedCommand runs when the picker closes.
    /// </summary>
    public class BxDatePicker : DatePicker
    {
        public static readonly BindableProperty NullableDateProperty =
            BindableProperty.Create("NullableDate", typeof(DateTime?), typeof(BxDatePicker), null, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    if (newValue is DateTime date)
                    {
                        ((BxDatePicker)bindable).Date = date;
                    }
                });
        public DateTime? NullableDate
        {
            get { return (DateTime?)GetValue(NullableDateProperty); }
            set { SetValue(NullableDateProperty, value); }
        }

        public static readonly BindableProperty UnfocusedCommandProperty =
            BindableProperty.Create("UnfocusedCommand", typeof(ICommand), typeof(BxDatePicker), null);
        public ICommand UnfocusedCommand
        {
            get { return (ICommand)GetValue(UnfocusedCommandProperty); }
            set { SetValue(UnfocusedCommandProperty, value); }
        }

        public BxDatePicker()
        {
            DateSelected += (sender, e) => NullableDate = e.NewDate;
            Unfocused += (sender, e) => UnfocusedCommand?.Execute(null);
        }
    }
}
