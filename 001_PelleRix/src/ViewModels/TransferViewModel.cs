/*
 * View model for the transfer page. AfterOn loads the transfer whose Key equals CurrentWorkBx from
 * the local Data SQLite database into CurrentRow, then shows the head-info button. Get is guarded
 * by IsBusy and keeps IsLoading set around the query, with 100 ms pauses before and after it. Send
 * shows a no-changes alert without sending. UpdateControls sets the button captions, and
 * UpdateComponents runs the base refresh, clears the login error and calls CheckControls.
 */
using PelleRix.Controls;
using PelleRix.Models;
using PelleRix.Services;
using Prism.Navigation;
using Sentry;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    public class TransferViewModel : BxBaseViewModel
    {
        public TransferViewModel(INavigationService navigationService) : base(navigationService)
        {
            try
            {
                this.Title = BxLiterals.TransferText;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
            }
        }

        /// <summary>
        /// An async void override, so the caller does not wait for it. ShowHeadInfoButton is set
        /// only after Get has finished.
        /// </summary>
        public override async void AfterOn()
        {
            try
            {
                await Get();
                ShowHeadInfoButton = true;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
            }
        }

        //Methods
        public override async Task Get()
        {
            try
            {
                // IsBusy works as a reentrancy guard. A call made while another is running returns
                // without doing anything.
                if (!IsBusy)
                {
                    IsBusy = true;
                    IsLoading = true;
                    // Check current record
                    if (CurrentWorkBx <= -1)
                    {
                        // A CurrentWorkBx of -1 or below means no record is selected. Both flags
                        // are cleared before returning so later calls are not blocked.
                        IsLoading = false;
                        IsBusy = false;
                        return;
                    }
                    string keyValue = CurrentWorkBx.ToString();

                    await Task.Delay(100);

                    //Get client side
                    try
                    {
                        // Parameterised query on Key. Only the first match is used, and zero
                        // matches leave CurrentRow unchanged without any alert.
                        var queryResults = BxDB.Database.Data.Query<Transfer>("SELECT * FROM Transfer WHERE Key=?", CurrentWorkBx);
                        if (queryResults.Count > 0)
                        {
                            IsSending = true;
                            CurrentRow = queryResults[0];
                            // Started but not awaited, so IsSending drops back to false right
                            // away, possibly before the refresh completes.
                            _ = UpdateComponents();
                            IsSending = false;
                        }
                    }
                    catch (Exception e1)
                    {
                        // Reached only when the query itself throws; the alert is started without
                        // being awaited.
                        _ = ShowAlert(BxLiterals.SendText, BxLiterals.ErrorRecordNotFound);
                        SentrySdk.CaptureException(e1);
                    }

                    await Task.Delay(100);
                    IsLoading = false;
                    IsBusy = false;
                }
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
            }
        }

        public override async Task Send()
        {
            try
            {
                _ = ShowAlert(BxLiterals.MessageText, BxLiterals.ErrorNoChanges);
                return;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
            }
        }

        public override async Task Load()
        {
            try
            {
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
            }
        }

        public override async Task Update()
        {
            try
            {
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
            }
        }

        public override async Task DeleteLine()
        {
            try
            {
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
            }
        }

        // Reactives changes: catch any change here to update the page properties
        protected override async Task UpdateControls()
        {
            try
            {
                // Captions come from BxLiterals each time the controls are refreshed.
                HeadInfoButtonText = BxLiterals.TransferHeadInfoButton;
                LineInfoButtonText = BxLiterals.LinesButton;
                DeleteLineButtonText = BxLiterals.DeleteLinesButton;
                ProcessButtonText = BxLiterals.ProcessButton;
                PrintButtonText = BxLiterals.PrintButton;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
            }
        }

        protected override void InitializeComponents()
        {
            try
            {
                base.InitializeComponents();
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
            }
        }

        protected override async Task UpdateComponents()
        {
            try
            {
                // Call inherited method
                await base.UpdateComponents();

                // Reset login error
                this.ErrorLoginVisibility = false;

                // Runs after the base refresh and the reset of ErrorLoginVisibility, so it sees
                // both.
                CheckControls();
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
            }
        }
    }
}
