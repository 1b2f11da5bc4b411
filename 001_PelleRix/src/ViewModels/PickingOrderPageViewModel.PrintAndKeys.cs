/*
 * Prints picking lines and order heads, turns hardware keys into picking actions, and hooks this
 * view model up to shared key, scanner and barcode-command singletons. The print entry points fall
 * back to the Routine's DefaultLayout and DefaultPrinter settings when no layout or printer is
 * given, hand lists of dictionaries to a print service, and report failures through an alert and
 * the error reporter. KeyDown debounces most keys with a 300 ms window on LastKeyDown and ignores
 * them while a dialog is visible. The left and right keys use the wrap-around searches for
 * incomplete lines. Activate installs the callbacks and Deactivate clears them, so the two must be
 * called in pairs.
 */
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PelleRix.ViewModels
{
    public partial class PickingOrderPageViewModel : BxViewModel, INavigationAware, INavigatedAware, INavigatingAware, IConfirmNavigation
    {
        /// <summary>
        /// Each line is copied into a new dictionary so the "copies" override stays out of the
        /// source line. The running "bxprinted" count, though, is written back to the original
        /// line, and this happens before the print call is awaited.
        /// </summary>
        public async Task FastPrint(List<IDictionary<string, object>> products, int quantity, string layout, string printer, bool printLineQuantity, bool printErpQuantity)
        {
            if (string.IsNullOrWhiteSpace(layout)) { layout = configService.GetSetting(Routine, "DefaultLayout", true); }
            if (string.IsNullOrWhiteSpace(printer)) { printer = configService.GetSetting(Routine, "DefaultPrinter", true); }
            var newProducts = new List<IDictionary<string, object>>();
            foreach (var product in products)
            {
                var newProduct = product.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
                // When both flags are true, printLineQuantity wins. When neither is set, any
                // "copies" value already on the line is kept as it is.
                if (printLineQuantity == true) { newProduct["copies"] = newProduct.Get<int>("quantity"); }
                else if (printErpQuantity == true) { newProduct["copies"] = newProduct.Get<int>("pickingquantity"); }
                newProducts.Add(newProduct);

                // Copies of zero or less fall back to the quantity argument. With
                // printLineQuantity set, a line "quantity" of 5 and a "bxprinted" of 2, the count
                // becomes 7. With no flags, no "copies" and quantity 1, it becomes 3.
                int copies = newProduct.Get<int>("copies") > 0 ? newProduct.Get<int>("copies") : quantity;
                product["bxprinted"] = product.Get<int>("bxprinted") + copies;
            }
            await printService.FastPrint(newProducts, quantity, layout, printer);
        }

        /// <summary>
        /// This is async void, so a caller cannot observe its exceptions; they are caught here and
        /// shown to the user instead. A null or empty Lines prints nothing.
        /// </summary>
        public async void RunFastPrintAll(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (Lines?.Count > 0)
                {
                    // Each entry of Lines is cast to a dictionary so it matches FastPrint's
                    // parameter type.
                    var lines = Lines.Select(l => (IDictionary<string, object>)l).ToList();
                    await FastPrint(lines, quantity, layout, printer, printLineQuantity, printErpQuantity);
                }
            }
            catch (Exception e)
            {
                // The last argument is true unless the system "sounds" setting is exactly "false".
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(e);
            }
        }

        /// <summary>
        /// Order heads go straight to printService. They skip FastPrint, so no "copies" override is
        /// applied and no "bxprinted" count is updated.
        /// </summary>
        public async void RunPrintAllHeads(int quantity = 1, string layout = "", string printer = "")
        {
            try
            {
                if (Orders?.Any() != true) { return; }

                if (string.IsNullOrWhiteSpace(layout)) { layout = configService.GetSetting(Routine, "DefaultLayout", true); }
                if (string.IsNullOrWhiteSpace(printer)) { printer = configService.GetSetting(Routine, "DefaultPrinter", true); }

                var lines = Orders.Select(l => (IDictionary<string, object>)l).ToList();
                await printService.FastPrint(lines, quantity, layout, printer);
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(e);
            }
        }

        /// <summary>
        /// Resolves the default layout and printer the same way as the other print paths, then
        /// leaves the choice of which lines to print to printUnprintedService.
        /// </summary>
        public async void RunPrintUnprinted(int quantity = 1, string layout = "", string printer = "")
        {
            try
            {
                if (Lines?.Any() != true) { return; }

                if (string.IsNullOrWhiteSpace(layout)) { layout = configService.GetSetting(Routine, "DefaultLayout", true); }
                if (string.IsNullOrWhiteSpace(printer)) { printer = configService.GetSetting(Routine, "DefaultPrinter", true); }

                var lines = Lines.Select(l => (IDictionary<string, object>)l).ToList();
                await printUnprintedService.PrintUnprinted(lines, quantity, layout, printer);
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(e);
            }
        }

        /// <summary>
        /// Returns true when the key is consumed, even if debouncing or an open dialog blocks the
        /// action. It returns false for unhandled keys, for Enter with no dialog open, and after
        /// any exception.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            int index;
            try
            {
                if (keyCode == CurrentSession.Instance.PrintLabelShortcut)
                {
                    // LastKeyDown is updated only when the action runs, so ignored presses do not
                    // extend the window. A press at 0 ms prints, a repeat at 200 ms is swallowed,
                    // and one at 350 ms prints again.
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300 && DialogVisible == false)
                    {
                        RunFastPrint();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
                else if (keyCode == SelectLineStatusShortcut)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300 && DialogVisible == false)
                    {
                        // The shortcut is consumed even when LineStatusSelection is off, in which
                        // case it does nothing.
                        if (LineStatusSelection == true) { SelectLineStatus(SelectedLine, true); }
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
                else if (keyCode == KeyCode.DpadUp)
                {
                    // The up and down keys are not debounced. If SelectedLine is not in Lines,
                    // IndexOf gives -1: up then does nothing, while down selects Lines[0] whenever
                    // Lines is non-empty.
                    index = Lines.IndexOf(SelectedLine);
                    if (index > 0 && DialogVisible == false) { deviceService.RunOnMainThread(() => ItemTapped(Lines[index - 1], false)); }
                    return true;
                }
                else if (keyCode == KeyCode.DpadDown)
                {
                    index = Lines.IndexOf(SelectedLine);
                    if (Lines.Count > index + 1 && DialogVisible == false) { deviceService.RunOnMainThread(() => ItemTapped(Lines[index + 1], false)); }
                    return true;
                }
                else if (keyCode == KeyCode.DpadLeft)
                {
                    // The helper returns -1 when no candidate exists, and that case is skipped
                    // here.
                    int previousIndex = GetPreviousIncompleteLineIndex();
                    if (previousIndex >= 0 && DialogVisible == false) { deviceService.RunOnMainThread(() => ItemTapped(Lines[previousIndex], false)); }
                    return true;
                }
                else if (keyCode == KeyCode.DpadRight)
                {
                    int nextIndex = GetNextIncompleteLineIndex();
                    if (nextIndex >= 0 && DialogVisible == false) { deviceService.RunOnMainThread(() => ItemTapped(Lines[nextIndex], false)); }
                    return true;
                }
                else if (keyCode == KeyCode.F1)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300 && DialogVisible == false)
                    {
                        // F1 confirms while the confirm button is shown and sends otherwise.
                        if (ShowConfirmButton == true) { RunConfirm(); }
                        else { RunSend(); }
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
                else if (keyCode == KeyCode.F9)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300 && DialogVisible == false)
                    {
                        RunGetConfig();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
                else if (keyCode == KeyCode.Enter)
                {
                    // Enter is consumed only while a dialog is open; otherwise it drops through to
                    // return false.
                    if (DialogVisible == true)
                    {
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            DialogOk();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    }
                }
                else if (keyCode == KeyCode.Back)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300 && DialogVisible == false)
                    {
                        GoBack();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                errorReportService.CaptureException(e);
            }
            return false;
        }

        public int GetPreviousIncompleteLineIndex()
        {
            int selectedLineIndex = Lines.IndexOf(SelectedLine);
            // In "Untouched" mode (matched case-insensitively), a candidate has a quantity of zero
            // and a status other than Confirmed. In any other mode, a candidate has a quantity
            // below its picking quantity.
            if (configService.GetSetting(Routine, "JumpToRow").EqualsIgnoreCase("Untouched"))
            {
                for (int i = selectedLineIndex - 1; i >= 0; i--)
                {
                    if (Lines[i].Get<double>("quantity") == 0 && Lines[i].Get("bxstatus").EqualsIgnoreCase("Confirmed") == false && (new string[] { "text", "mainComponentAuto", "mainComponentAutoDecimal", "subComponentAuto" }.ContainsIgnoreCase(Lines[i].Get("bxLineType")) == false)) { return i; }
                }
                // If SelectedLine is not found, the first loop does not run and this loop scans
                // every line from the end.
                for (int i = Lines.Count - 1; i > selectedLineIndex; i--)
                {
                    if (Lines[i].Get<double>("quantity") == 0 && Lines[i].Get("bxstatus").EqualsIgnoreCase("Confirmed") == false && (new string[] { "text", "mainComponentAuto", "mainComponentAutoDecimal", "subComponentAuto" }.ContainsIgnoreCase(Lines[i].Get("bxLineType")) == false)) { return i; }
                }
            }
            else
            {
                for (int i = selectedLineIndex - 1; i >= 0; i--)
                {
                    if (Lines[i].Get<double>("quantity") < Lines[i].Get<double>("pickingQuantity") && (new string[] { "text", "mainComponentAuto", "mainComponentAutoDecimal", "subComponentAuto" }.ContainsIgnoreCase(Lines[i].Get("bxLineType")) == false)) { return i; }
                }
                for (int i = Lines.Count - 1; i > selectedLineIndex; i--)
                {
                    if (Lines[i].Get<double>("quantity") < Lines[i].Get<double>("pickingQuantity") && (new string[] { "text", "mainComponentAuto", "mainComponentAutoDecimal", "subComponentAuto" }.ContainsIgnoreCase(Lines[i].Get("bxLineType")) == false)) { return i; }
                }
            }
            return -1;
        }

        /// <summary>
        /// Mirrors GetPreviousIncompleteLineIndex going forward. It scans after the selected line,
        /// then wraps from index 0 up to just before it. An unfound SelectedLine makes the first
        /// loop scan the whole list.
        /// </summary>
        public int GetNextIncompleteLineIndex()
        {
            int selectedLineIndex = Lines.IndexOf(SelectedLine);
            if (configService.GetSetting(Routine, "JumpToRow").EqualsIgnoreCase("Untouched"))
            {
                for (int i = selectedLineIndex + 1; i < Lines.Count; i++)
                {
                    if (Lines[i].Get<double>("quantity") == 0 && Lines[i].Get("bxstatus").EqualsIgnoreCase("Confirmed") == false && (new string[] { "text", "mainComponentAuto", "mainComponentAutoDecimal", "subComponentAuto" }.ContainsIgnoreCase(Lines[i].Get("bxLineType")) == false)) { return i; }
                }
                for (int i = 0; i < selectedLineIndex; i++)
                {
                    if (Lines[i].Get<double>("quantity") == 0 && Lines[i].Get("bxstatus").EqualsIgnoreCase("Confirmed") == false && (new string[] { "text", "mainComponentAuto", "mainComponentAutoDecimal", "subComponentAuto" }.ContainsIgnoreCase(Lines[i].Get("bxLineType")) == false)) { return i; }
                }
            }
            else
            {
                for (int i = selectedLineIndex + 1; i < Lines.Count; i++)
                {
                    if (Lines[i].Get<double>("quantity") < Lines[i].Get<double>("pickingQuantity") && (new string[] { "text", "mainComponentAuto", "mainComponentAutoDecimal", "subComponentAuto" }.ContainsIgnoreCase(Lines[i].Get("bxLineType")) == false)) { return i; }
                }
                for (int i = 0; i < selectedLineIndex; i++)
                {
                    if (Lines[i].Get<double>("quantity") < Lines[i].Get<double>("pickingQuantity") && (new string[] { "text", "mainComponentAuto", "mainComponentAutoDecimal", "subComponentAuto" }.ContainsIgnoreCase(Lines[i].Get("bxLineType")) == false)) { return i; }
                }
            }
            return -1;
        }

        #region BarCode

        public override void Activate()
        {
            try
            {
                // These are single assignments on shared singletons, so the most recent Activate
                // replaces any handler installed before it.
                KeyEventHandler.Instance.KeyDown = new Func<KeyCode, bool?>(KeyDown);
                // While a dialog is visible, the Scanned callback is left as it is instead of
                // being pointed at OnScanned.
                if (DialogVisible == false) { ScannerService.Instance.Scanned = new Action<ScannerData>(OnScanned); }

                // Barcode commands supply the quantity, layout, printer and the two quantity flags
                // in the same order as the print methods' parameters.
                BarcodeCommandHandler.Instance.PrintLine = new Action<int, string, string, bool, bool>(RunFastPrint);
                BarcodeCommandHandler.Instance.PrintAll = new Action<int, string, string, bool, bool>(RunFastPrintAll);
                BarcodeCommandHandler.Instance.PrintAllHeads = new Action<int, string, string>(RunPrintAllHeads);
                BarcodeCommandHandler.Instance.PrintUnprinted = new Action<int, string, string>(RunPrintUnprinted);
                BarcodeCommandHandler.Instance.GoBack = new Action(GoBack);
            }
            catch (Exception e)
            {
                errorReportService.CaptureException(e);
            }
        }

        public override void Deactivate()
        {
            try
            {
                // After clearing, key presses and barcode commands no longer reach this view
                // model. As in Activate, the scanner callback is left alone while a dialog is
                // visible.
                KeyEventHandler.Instance.KeyDown = null;
                if (DialogVisible == false) { ScannerService.Instance.Scanned = null; }

                BarcodeCommandHandler.Instance.PrintLine = null;
                BarcodeCommandHandler.Instance.PrintAll = null;
                BarcodeCommandHandler.Instance.PrintAllHeads = null;
                BarcodeCommandHandler.Instance.PrintUnprinted = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch (Exception e)
            {
                errorReportService.CaptureException(e);
            }
        }
        #endregion
    }
}
