using SignaturePad.Forms;
using System;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    /// <summary>
    /// 签名
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignaturePage : ContentPage
    {
        
        public SignaturePage()
        {
            InitializeComponent();
            ConfirmButton.Tapped += ConfirmButton_Tapped;
            // Starts 400 ms in the past so the very first tap clears the 300 ms window.
            lastTappedTime = DateTime.Now.AddMilliseconds(-400);
        }
        DateTime lastTappedTime;
        private async void ConfirmButton_Tapped(object sender, EventArgs e)
        {

            try
            {
                // Ignore taps while a confirm is in progress or within 300 ms of the last successful confirm.
                if ((DateTime.Now - lastTappedTime).TotalMilliseconds < 300)
                {
                    return;
                }
                lastTappedTime = DateTime.MaxValue;
                using (Stream stream = await SignatureView.GetImageStreamAsync(SignatureImageFormat.Jpeg,Color.Black,Color.White,true,true))
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        stream.CopyTo(memoryStream);

                        var base64Str = Convert.ToBase64String(memoryStream.ToArray());
                        // The prefix turns the base64 text into a JPEG data URI, which is the form
                        // the confirm command receives.
                        base64Str = base64Str.Insert(0, "data:image/jpeg;base64,");
                        SignatureView.Command.Execute(base64Str);
                    }
                }

                // The 300 ms window starts after a successful send; a capture that throws reopens
                // the window so the next tap retries at once.
                lastTappedTime = DateTime.Now;

            }
            catch
            {
                lastTappedTime = DateTime.Now.AddMilliseconds(-400);
            }
          

        }
    }
}
