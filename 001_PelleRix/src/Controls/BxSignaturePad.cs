using System.Windows.Input;
using SignaturePad.Forms;
using Xamarin.Forms;

namespace PelleRix.Controls
{
    /// <summary>
    /// Signature pad with the command that SignaturePage hands the signature to, as a JPEG data
    /// URI.
    /// </summary>
    public class BxSignaturePad : SignaturePadView
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create("Command", typeof(ICommand), typeof(BxSignaturePad), null);
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }
    }
}
