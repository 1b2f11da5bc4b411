using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace PelleRix.Controls
{
    /// <summary>
    /// Entry with one-shot focus requests, a focus order and commands for gaining focus, leaving
    /// and completing. On Android BxEntryRenderer_Android drives these from the native field: it
    /// acts on and resets SetFocus and SetUnfocused, puts in HasFocus and InvokeUnfocused, and on
    /// Enter completes the entry and moves focus on (BxEntryFocusHandler).
    /// </summary>
    public class BxEntry : Entry
    {
        public static readonly BindableProperty SetFocusProperty =
            BindableProperty.Create("SetFocus", typeof(bool), typeof(BxEntry), false, BindingMode.TwoWay);
        public bool SetFocus
        {
            get { return (bool)GetValue(SetFocusProperty); }
            set { SetValue(SetFocusProperty, value); }
        }

        public static readonly BindableProperty SetUnfocusedProperty =
            BindableProperty.Create("SetUnfocused", typeof(bool), typeof(BxEntry), false, BindingMode.TwoWay);
        public bool SetUnfocused
        {
            get { return (bool)GetValue(SetUnfocusedProperty); }
            set { SetValue(SetUnfocusedProperty, value); }
        }

        /// <summary>
        /// Position in the page's focus order; 0 keeps the entry out of it.
        /// </summary>
        public static readonly BindableProperty FocusIndexProperty =
            BindableProperty.Create("FocusIndex", typeof(int), typeof(BxEntry), 0);
        public int FocusIndex
        {
            get { return (int)GetValue(FocusIndexProperty); }
            set { SetValue(FocusIndexProperty, value); }
        }

        public static readonly BindableProperty RepeatingFocusIndexProperty =
            BindableProperty.Create("RepeatingFocusIndex", typeof(bool), typeof(BxEntry), false);
        public bool RepeatingFocusIndex
        {
            get { return (bool)GetValue(RepeatingFocusIndexProperty); }
            set { SetValue(RepeatingFocusIndexProperty, value); }
        }

        public static readonly BindableProperty FocusedCommandProperty =
            BindableProperty.Create("FocusedCommand", typeof(ICommand), typeof(BxEntry), null);
        public ICommand FocusedCommand
        {
            get { return (ICommand)GetValue(FocusedCommandProperty); }
            set { SetValue(FocusedCommandProperty, value); }
        }

        /// <summary>
        /// Runs when focus leaves, with true when the leave came from completing the entry.
        /// </summary>
        public static readonly BindableProperty UnfocusedCommandProperty =
            BindableProperty.Create("UnfocusedCommand", typeof(ICommand), typeof(BxEntry), null);
        public ICommand UnfocusedCommand
        {
            get { return (ICommand)GetValue(UnfocusedCommandProperty); }
            set { SetValue(UnfocusedCommandProperty, value); }
        }

        /// <summary>
        /// Space between the field's edge and its text.
        /// </summary>
        public static readonly BindableProperty PaddingProperty =
            BindableProperty.Create("Padding", typeof(Thickness), typeof(BxEntry), default(Thickness));
        public Thickness Padding
        {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }

        public static readonly BindableProperty CompletedCommandProperty =
            BindableProperty.Create("CompletedCommand", typeof(ICommand), typeof(BxEntry), null);
        public ICommand CompletedCommand
        {
            get { return (ICommand)GetValue(CompletedCommandProperty); }
            set { SetValue(CompletedCommandProperty, value); }
        }

        /// <summary>
        /// Tells whether the field has focus; the renderer puts in the native field's answer.
        /// </summary>
        public static readonly BindableProperty HasFocusProperty =
            BindableProperty.Create("HasFocus", typeof(Func<bool>), typeof(BxEntry), null);
        public Func<bool> HasFocus
        {
            get { return (Func<bool>)GetValue(HasFocusProperty); }
            set { SetValue(HasFocusProperty, value); }
        }

        /// <summary>
        /// Takes focus away; with true the entry is completed as by Enter, and focus moves on.
        /// </summary>
        public Action<bool> InvokeUnfocused { get; set; }

        public Action UnfocusedAction { get; set; }

        public Action CompletedAction { get; set; }

        /// <summary>
        /// Runs when this entry completes and no later entry in the focus order can take focus.
        /// </summary>
        public Action LastEntryCompletedAction { get; set; }
    }
}
