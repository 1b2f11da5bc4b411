/*
 * Turns scanned barcode text such as "#BXPrintLine(2,P1)" into calls on delegate properties that
 * other code assigns on one shared instance. RunCommands splits the text on ';' and keeps the
 * segments that start with "#BX". It strips that prefix and separates each segment into a name and
 * a comma-separated list of parameters taken from between parentheses. RunCommand matches the name
 * and passes the parameters to a Run helper, which turns the strings into typed arguments with
 * defaults before invoking the delegate. A delegate left null is skipped, but its command still
 * counts as recognized.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PelleRix
{
    public class BarcodeCommandHandler
    {
        /// <summary>
        /// The only instance, because the constructor is private. Every handler assigned here is
        /// shared by all callers, and assigning a property again replaces the handler that was
        /// there before.
        /// </summary>
        public static BarcodeCommandHandler Instance { get; } = new BarcodeCommandHandler();

        /// <summary>
        /// Receives the copy count, report name, printer, quantity flag and ERP quantity flag, in
        /// that order, as filled in by RunPrintLine.
        /// </summary>
        public Action<int, string, string, bool, bool> PrintLine { get; set; }
        public Action<int, string, string, bool, bool> PrintAll { get; set; }
        /// <summary>
        /// Receives the copy count, report name and printer, as filled in by RunPrintAllHeads.
        /// </summary>
        public Action<int, string, string> PrintAllHeads { get; set; }
        public Action<int, string, string> PrintUnprinted { get; set; }
        /// <summary>
        /// Receives the username, password and language, and is only called when all three are
        /// non-blank.
        /// </summary>
        public Action<string, string, string> Login { get; set; }
        public Action GoBack { get; set; }
        /// <summary>
        /// Receives the weight, length, width and height, each null when its parameter is missing
        /// or does not parse.
        /// </summary>
        public Action<double?, double?, double?, double?> FillPackage { get; set; }
        public Action<List<string>> OpenOrders { get; set; }
        public Action<string> SelectDeliveryMethod { get; set; }
        public Action LogOut { get; set; }
        /// <summary>
        /// Receives a non-blank key and a value that may be empty.
        /// </summary>
        public Action<string, string> SetDeviceConfig { get; set; }
        public Action ClearDeviceConfig { get; set; }

        private BarcodeCommandHandler()
        {
        }

        /// <summary>
        /// Returns true if at least one segment named a known command, so a caller can treat any
        /// other scan as ordinary data. For example, "#BXFoo" returns false.
        /// </summary>
        public bool RunCommands(string barcode)
        {
            // The whole text must itself begin with "#BX". If it does not, no segment is looked
            // at, even when a later segment would qualify.
            if (string.IsNullOrWhiteSpace(barcode) || !barcode.StartsWithIgnoreCase("#BX"))
            {
                return false;
            }

            // For example, "#BXPrintLine(2,P1);#BXGoBack;junk" becomes "PrintLine(2,P1)" and
            // "GoBack", and "junk" is dropped. Substring(3) removes exactly the three prefix
            // characters.
            var commands = barcode.Split(';').Where(x => x.StartsWithIgnoreCase("#BX")).Select(c => c.Substring(3)).ToList();
            var commandExecuted = false;

            foreach (var command in commands)
            {
                var p1 = command.IndexOf('(');
                var p2 = command.IndexOf(')');
                List<string> parameters = null;

                // Parameters are read only when a ')' comes after '(' with at least one character
                // between them. So "()" and ")(" leave parameters null. Parameter text ends at the
                // first ')', and a comma always splits, so a value can contain neither.
                if (p1 >= 0 && p2 >= 0 && p2 > p1 + 1)
                {
                    // For "FillPackage(1.5, 20)", p1 is 11 and p2 is 19. Substring(12, 7) gives
                    // "1.5, 20", which becomes "1.5" and "20" after Split and Trim.
                    parameters = command.Substring(p1 + 1, p2 - p1 - 1).Split(',').Select(x => x.Trim()).ToList();
                }

                // Without '(' the whole segment is the name, so text like "GoBack)" does not match
                // any command.
                var command1 = p1 >= 0 ? command.Substring(0, p1) : command;

                // RunCommand is evaluated before the flag test, so every segment runs even after
                // an earlier one has succeeded. Swapping the two operands would skip every command
                // after the first one that is recognized.
                if (RunCommand(command1, parameters) && !commandExecuted)
                {
                    commandExecuted = true;
                }
            }

            return commandExecuted;
        }

        /// <summary>
        /// Returns true as soon as the name matches, even when the parameters are unusable and no
        /// delegate is called. An exception thrown while parsing or from a handler is caught and
        /// makes that command return false.
        /// </summary>
        private bool RunCommand(string command, List<string> parameters)
        {
            try
            {
                if ("PrintLine".EqualsIgnoreCase(command))
                {
                    RunPrintLine(parameters);
                    return true;
                }

                if ("PrintAll".EqualsIgnoreCase(command))
                {
                    RunPrintAll(parameters);
                    return true;
                }

                if ("PrintAllHeads".EqualsIgnoreCase(command))
                {
                    RunPrintAllHeads(parameters);
                    return true;
                }

                if ("PrintUnprinted".EqualsIgnoreCase(command))
                {
                    RunPrintUnprinted(parameters);
                    return true;
                }

                if ("Login".EqualsIgnoreCase(command))
                {
                    RunLogin(parameters);
                    return true;
                }

                if ("GoBack".EqualsIgnoreCase(command))
                {
                    GoBack?.Invoke();
                    return true;
                }

                if ("FillPackage".EqualsIgnoreCase(command))
                {
                    RunFillPackage(parameters);
                    return true;
                }

                // Only a null list is filtered out here. Split always yields at least one element,
                // so "OpenOrders(a)" passes a one-item list.
                if ("OpenOrders".EqualsIgnoreCase(command))
                {
                    if (parameters?.Count > 0)
                    {
                        OpenOrders?.Invoke(parameters);
                    }
                    return true;
                }

                if ("SelectDeliveryMethod".EqualsIgnoreCase(command))
                {
                    if (parameters?.Count > 0 && !string.IsNullOrWhiteSpace(parameters[0]))
                    {
                        SelectDeliveryMethod?.Invoke(parameters[0]);
                    }
                    return true;
                }

                if ("LogOut".EqualsIgnoreCase(command))
                {
                    LogOut?.Invoke();
                    return true;
                }

                if ("SetDeviceConfig".EqualsIgnoreCase(command))
                {
                    RunSetDeviceConfig(parameters);
                    return true;
                }

                if ("ClearDeviceConfig".EqualsIgnoreCase(command))
                {
                    ClearDeviceConfig?.Invoke();
                    return true;
                }
            }
            catch
            {
            }

            // Reached for an unknown name and after any caught exception.
            return false;
        }

        /// <summary>
        /// Defaults are one copy, an empty printer, an empty report name and both flags false. The
        /// first parameter is either a positive copy count or the keyword "quantity" or
        /// "erpquantity", and a keyword leaves the count at 1. A value such as "0", "-2" or any
        /// other word falls through and changes nothing.
        /// </summary>
        private void RunPrintLine(List<string> parameters)
        {
            var noOfCopies = 1;
            var printer = "";
            var reportname = "";
            var printQuantity = false;
            var printERPQuantity = false;

            if (parameters is not null && parameters.Count > 0)
            {
                if (int.TryParse(parameters[0], out var copies) && copies > 0)
                {
                    noOfCopies = copies;
                }
                else if (parameters[0].EqualsIgnoreCase("quantity"))
                {
                    printQuantity = true;
                }
                else if (parameters[0].EqualsIgnoreCase("erpquantity"))
                {
                    printERPQuantity = true;
                }

                if (parameters is not null && parameters.Count > 1)
                {
                    // The printer is the second parameter and may be an empty string when it is
                    // written as "(2,,Label)".
                    printer = parameters[1];
                }

                if (parameters is not null && parameters.Count > 2)
                {
                    reportname = parameters[2];
                }
            }

            // The barcode order is copies, printer, report, but the delegate order is copies,
            // report, printer. For example, "PrintLine(quantity,P1,Label)" gives (1, "Label",
            // "P1", true, false).
            PrintLine?.Invoke(noOfCopies, reportname, printer, printQuantity, printERPQuantity);
        }

        /// <summary>
        /// Parses exactly as RunPrintLine does and forwards the result to PrintAll.
        /// </summary>
        private void RunPrintAll(List<string> parameters)
        {
            var noOfCopies = 1;
            var printer = "";
            var reportname = "";
            var printQuantity = false;
            var printERPQuantity = false;

            if (parameters is not null && parameters.Count > 0)
            {
                if (int.TryParse(parameters[0], out var copies) && copies > 0)
                {
                    noOfCopies = copies;
                }
                else if (parameters[0].EqualsIgnoreCase("quantity"))
                {
                    printQuantity = true;
                }
                else if (parameters[0].EqualsIgnoreCase("erpquantity"))
                {
                    printERPQuantity = true;
                }

                if (parameters is not null && parameters.Count > 1)
                {
                    printer = parameters[1];
                }

                if (parameters is not null && parameters.Count > 2)
                {
                    reportname = parameters[2];
                }
            }

            PrintAll?.Invoke(noOfCopies, reportname, printer, printQuantity, printERPQuantity);
        }

        /// <summary>
        /// Has no keyword mode, so a non-numeric first parameter only leaves the copy count at 1.
        /// </summary>
        private void RunPrintAllHeads(List<string> parameters)
        {
            var noOfCopies = 1;
            var printer = "";
            var reportname = "";

            if (parameters is not null && parameters.Count > 0)
            {
                if (int.TryParse(parameters[0], out var copies) && copies > 0)
                {
                    noOfCopies = copies;
                }

                if (parameters is not null && parameters.Count > 1)
                {
                    printer = parameters[1];
                }

                if (parameters is not null && parameters.Count > 2)
                {
                    reportname = parameters[2];
                }
            }

            PrintAllHeads?.Invoke(noOfCopies, reportname, printer);
        }

        /// <summary>
        /// Parses like RunPrintAllHeads and forwards the result to PrintUnprinted.
        /// </summary>
        private void RunPrintUnprinted(List<string> parameters)
        {
            var noOfCopies = 1;
            var printer = "";
            var reportname = "";

            if (parameters is not null && parameters.Count > 0)
            {
                if (int.TryParse(parameters[0], out var copies) && copies > 0)
                {
                    noOfCopies = copies;
                }

                if (parameters is not null && parameters.Count > 1)
                {
                    printer = parameters[1];
                }

                if (parameters is not null && parameters.Count > 2)
                {
                    reportname = parameters[2];
                }
            }

            PrintUnprinted?.Invoke(noOfCopies, reportname, printer);
        }

        /// <summary>
        /// Needs exactly three non-blank parameters and otherwise does nothing, while RunCommand
        /// still reports success. The values arrive trimmed, so leading and trailing spaces in a
        /// password are lost.
        /// </summary>
        private void RunLogin(List<string> parameters)
        {
            if (parameters is not null && parameters.Count == 3)
            {
                if (!parameters.Any(p => string.IsNullOrWhiteSpace(p)))
                {
                    var username = parameters[0];
                    var password = parameters[1];
                    var language = parameters[2];
                    Login?.Invoke(username, password, language);
                }
            }
        }

        /// <summary>
        /// Each of the four positions is parsed on its own. A value that is missing or fails to
        /// parse stays null, and the delegate is always called, even with all four null.
        /// </summary>
        private void RunFillPackage(List<string> parameters)
        {
            double? packageweight = null;
            double? packagelength = null;
            double? packagewidth = null;
            double? packageheight = null;

            // AllowDecimalPoint with the invariant culture accepts "12.5" but rejects "-1", "1e3",
            // "1 000" and an empty string. For "(12.5,,30)" the result is weight 12.5, length
            // null, width 30 and height null.
            if (parameters is not null && parameters.Count > 0 && double.TryParse(parameters[0], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var d1))
            {
                packageweight = d1;
            }

            if (parameters is not null && parameters.Count > 1 && double.TryParse(parameters[1], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var d2))
            {
                packagelength = d2;
            }

            if (parameters is not null && parameters.Count > 2 && double.TryParse(parameters[2], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var d3))
            {
                packagewidth = d3;
            }

            if (parameters is not null && parameters.Count > 3 && double.TryParse(parameters[3], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var d4))
            {
                packageheight = d4;
            }

            FillPackage?.Invoke(packageweight, packagelength, packagewidth, packageheight);
        }

        /// <summary>
        /// Needs exactly two parameters and a non-blank key, but the value may be empty. For
        /// example, "SetDeviceConfig(Printer,)" passes "Printer" and "".
        /// </summary>
        private void RunSetDeviceConfig(List<string> parameters)
        {
            if (parameters?.Count == 2 && !string.IsNullOrWhiteSpace(parameters[0]))
            {
                var key = parameters[0];
                var value = parameters[1];
                SetDeviceConfig?.Invoke(key, value);
            }
        }
    }
}
