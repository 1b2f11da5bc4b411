using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix
{
    /// <summary>
    /// XAML font size given as a number, e.g. FontSize="{local:BxFontSize 15}" (PurchaseOrderInfoPage).
    /// </summary>
    [ContentProperty(nameof(Size))]
    public class BxFontSizeExtension : IMarkupExtension<double>
    {
        public double Size { get; set; }

        public double ProvideValue(IServiceProvider serviceProvider)
        {
            return Size;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }
    }
}
