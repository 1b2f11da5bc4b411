/*
 * Content page carrying a BarcodeValue string. The constructor paints its top and bottom area
 * boxes in the primary theme colour; if that throws, the error goes to Sentry and the page is
 * still created.
 */
using PelleRix.Theme;
using Prism.Mvvm;
using Sentry;
using System;
using Xamarin.Forms;

namespace PelleRix.Controls
{
    public class BxServerAddressPage : BxContentPage
    {
        public string BarcodeValue { get; set; }

        public BxServerAddressPage() : base()
        {
            try
            {
                TopAreaBoxView.BackgroundColor = BxTheme.ColorPrimary;
                BottomAreaBoxView.BackgroundColor = BxTheme.ColorPrimary;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
            }
        }
    }
}
