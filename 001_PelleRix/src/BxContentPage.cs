/*
 * Builds form controls at run time from component descriptions and wires them to a view model
 * through bindable delegate properties. The view model receives the page's delegates (AddClientUI,
 * SetValueToFocusedEntry, the focus commands and ComboBoxItemSelected) through OneWayToSource
 * bindings, and supplies callbacks (HeadValuesChanged, ComboBoxTapped and the like) that the page
 * invokes. Calling AddClientUI stores the head, line and batch source names, selects the
 * descriptions for a screen, sorts them by y then x, and creates one control per description. Each
 * control is placed in MainGrid or MainFlexLayout. Most controls bind to an indexer path such as
 * "Source[field]". Later calls reuse those layouts to fill the focused entry or move focus by tab
 * index.
 */
using PelleRix.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace PelleRix
{
	public class BxContentPage : ContentPage
	{

        #region AddClientUI

        /// <summary>
        /// Host layouts for generated controls; when both are set, MainGrid wins in AddComponent
        /// and in the focus helpers, and when neither is set created controls are dropped.
        /// </summary>
        public Grid MainGrid { get; set; }

        public FlexLayout MainFlexLayout { get; set; }


        /// <summary>
        /// Width of the header label column in flex-layout rows; replaced on every AddClientUI
        /// call, even with null.
        /// </summary>
        public double? HeaderWidth { get; set; }

        /// <summary>
        /// Name of the view-model member indexed by head fields, used as the prefix of paths like
        /// "Head[customer]"; the line and batch names below work the same way for "lines." and
        /// "lines.batches." fields.
        /// </summary>
        public string HeadBindingSourceName { get; set; }

        public string LineBindingSourceName { get; set; }

        public string BatchBindingSourceName { get; set; }

        /// <summary>
        /// The combo box tapped most recently; a selection coming back through ComboBoxItemSelected
        /// is applied to it.
        /// </summary>
        public BxIconLabel CurrentComboBox { get; set; }

        /// <summary>
        /// Callback supplied by the view model and invoked when a head-level control loses focus or
        /// gets a selection; LineValuesChanged below does the same for line-level controls.
        /// </summary>
        public static readonly BindableProperty HeadValuesChangedProperty =
            BindableProperty.Create("HeadValuesChanged", typeof(Action), typeof(BxContentPage), null, BindingMode.OneWay);
        public Action HeadValuesChanged
        {
            get { return (Action)GetValue(HeadValuesChangedProperty); }
            set { SetValue(HeadValuesChangedProperty, value); }
        }

        public static readonly BindableProperty LineValuesChangedProperty =
            BindableProperty.Create("LineValuesChanged", typeof(Action), typeof(BxContentPage), null, BindingMode.OneWay);
        public Action LineValuesChanged
        {
            get { return (Action)GetValue(LineValuesChangedProperty); }
            set { SetValue(LineValuesChangedProperty, value); }
        }

        public static readonly BindableProperty ComboBoxTappedProperty =
            BindableProperty.Create("ComboBoxTapped", typeof(Action<string>), typeof(BxContentPage), null, BindingMode.OneWay);
        public Action<string> ComboBoxTapped
        {
            get { return (Action<string>)GetValue(ComboBoxTappedProperty); }
            set { SetValue(ComboBoxTappedProperty, value); }
        }

        /// <summary>
        /// Delegate created by the page and pushed to the view model, which calls it with (id,
        /// name) once the user has picked an item for the tapped combo box.
        /// </summary>
        public static readonly BindableProperty ComboBoxItemSelectedProperty =
            BindableProperty.Create("ComboBoxItemSelected", typeof(Action<string, string>), typeof(BxContentPage), null, BindingMode.OneWayToSource);
        public Action<string, string> ComboBoxItemSelected
        {
            get { return (Action<string, string>)GetValue(ComboBoxItemSelectedProperty); }
            set { SetValue(ComboBoxItemSelectedProperty, value); }
        }

        public static readonly BindableProperty LookupComboBoxTappedProperty =
            BindableProperty.Create("LookupComboBoxTapped", typeof(Action<string,object>), typeof(BxContentPage), null, BindingMode.OneWay);
        public Action<string, object> LookupComboBoxTapped
        {
            get { return (Action<string, object>)GetValue(LookupComboBoxTappedProperty); }
            set { SetValue(LookupComboBoxTappedProperty, value); }
        }

        public static readonly BindableProperty DeviceConfigComboBoxTappedProperty =
            BindableProperty.Create("DeviceConfigComboBoxTapped", typeof(Action<string, string>), typeof(BxContentPage), null, BindingMode.OneWay);
        public Action<string, string> DeviceConfigComboBoxTapped
        {
            get { return (Action<string, string>)GetValue(DeviceConfigComboBoxTappedProperty); }
            set { SetValue(DeviceConfigComboBoxTappedProperty, value); }
        }
        public static readonly BindableProperty BarcodeLabelTappedProperty =
            BindableProperty.Create("BarcodeLabelTapped", typeof(Action<string, string>), typeof(BxContentPage), null, BindingMode.OneWay);
        public Action<string, string> BarcodeLabelTapped
        {
            get { return (Action<string, string>)GetValue(BarcodeLabelTappedProperty); }
            set { SetValue(BarcodeLabelTappedProperty, value); }
        }

        /// <summary>
        /// Column descriptions gathered from "Column", "NumericColumn" and "DateColumn" components;
        /// AddColumn appends to these lists in place.
        /// </summary>
        public static readonly BindableProperty ExtraColumnsProperty =
         BindableProperty.Create("ExtraColumns", typeof(List<IDictionary<string, object>>), typeof(BxContentPage), null, BindingMode.OneWayToSource);
        public List<IDictionary<string, object>> ExtraColumns
        {
            get { return (List<IDictionary<string, object>>)GetValue(ExtraColumnsProperty); }
            set { SetValue(ExtraColumnsProperty, value); }
        }

        public static readonly BindableProperty ExtraColumnHeadersProperty =
        BindableProperty.Create("ExtraColumnHeaders", typeof(List<IDictionary<string, object>>), typeof(BxContentPage), null, BindingMode.OneWayToSource);
        public List<IDictionary<string, object>> ExtraColumnHeaders
        {
            get { return (List<IDictionary<string, object>>)GetValue(ExtraColumnHeadersProperty); }
            set { SetValue(ExtraColumnHeadersProperty, value); }
        }

        /// <summary>
        /// Assigns the page-side delegates first, then binds them to the BindingContext, so the
        /// view model receives the callbacks it can use to drive the page.
        /// </summary>
        public BxContentPage()
        {
            AddClientUI = (head, line, batch, screen, headerWidth) => AddClientUIInvoked(head, line, batch, screen, headerWidth);
            SetValueToFocusedEntry = (value,complete) => SetValueToFocusedEntryInvoked(value, complete);
            SetFocusToFirstEntry = () => SetFocusToFirstEntryInvoked();
            SetFocusToFirstRepeatableEntry = () => SetFocusToFirstRepeatableEntryInvoked();
            ComboBoxItemSelected = (id, name) => ComboBox_ItemSelected(id, name);

            // These four bindings push the delegates to the view model (OneWayToSource), so
            // AddClientUI and the focus commands can be called from the view-model side.
            SetBinding(AddClientUIProperty, new Binding("AddClientUI", BindingMode.OneWayToSource, source: BindingContext));
            SetBinding(SetValueToFocusedEntryProperty, new Binding("SetValueToFocusedEntry", BindingMode.OneWayToSource, source: BindingContext));
            SetBinding(SetFocusToFirstEntryProperty, new Binding("SetFocusToFirstEntry", BindingMode.OneWayToSource, source: BindingContext));
            SetBinding(SetFocusToFirstRepeatableEntryProperty, new Binding("SetFocusToFirstRepeatableEntry", BindingMode.OneWayToSource, source: BindingContext));

            // These bindings read callbacks from the view model; the ComboBoxItemSelected binding
            // among them pushes the page's selection delegate the other way.
            SetBinding(HeadValuesChangedProperty, new Binding("HeadValuesChanged", BindingMode.OneWay, source: BindingContext));
            SetBinding(LineValuesChangedProperty, new Binding("LineValuesChanged", BindingMode.OneWay, source: BindingContext));
            SetBinding(ComboBoxTappedProperty, new Binding("ComboBoxTapped", BindingMode.OneWay, source: BindingContext));
            SetBinding(ComboBoxItemSelectedProperty, new Binding("ComboBoxItemSelected", BindingMode.OneWayToSource, source: BindingContext));
            SetBinding(LookupComboBoxTappedProperty, new Binding("LookupComboBoxTapped", BindingMode.OneWay, source: BindingContext));
            SetBinding(DeviceConfigComboBoxTappedProperty, new Binding("DeviceConfigComboBoxTapped", BindingMode.OneWay, source: BindingContext));
            SetBinding(BarcodeLabelTappedProperty, new Binding("BarcodeLabelTapped", BindingMode.OneWay, source: BindingContext));
            SetBinding(ExtraColumnsProperty, new Binding("ExtraColumns", BindingMode.OneWay, source: BindingContext));
            SetBinding(ExtraColumnHeadersProperty, new Binding("ExtraColumnHeaders", BindingMode.OneWay, source: BindingContext));
            SetBinding(SelectedItemPositionProperty, new Binding("SelectedItemPosition", BindingMode.OneWay, source: BindingContext));
        }

        /// <summary>
        /// Blank source names leave the previous name in place, so a later call can pass null to
        /// reuse the head, line or batch source of an earlier call.
        /// </summary>
        public void AddClientUIInvoked(string head, string line, string batch, string screen, double? headerWidth)
        {
            if (!string.IsNullOrWhiteSpace(head))
            {
                HeadBindingSourceName = head;
            }
            if (!string.IsNullOrWhiteSpace(line))
            {
                LineBindingSourceName = line;
            }
            if (!string.IsNullOrWhiteSpace(batch))
            {
                BatchBindingSourceName = batch;
            }
            HeaderWidth = headerWidth;
            AddComponents(screen);
        }

        /// <summary>
        /// Exceptions from one component are swallowed by the inner catch, so a faulty description
        /// skips only that control; the outer catch covers the lookup and sorting.
        /// </summary>
        public void AddComponents(string screen)
        {
            try
            {
                // Descriptions match a screen by their "screen" value, trimmed and compared
                // without case; Where/ToList keeps the same dictionary instances, so
                // PrepareComponents writes into the dictionaries held by GlobalContext.
                var components = GlobalContext.Instance.ClientUIComponents?.
                    Where(c => c.Get("screen", caseInsensitiveKey: true, trim: true).EqualsIgnoreCase(screen)).ToList();
                // A null source list or no match leaves the page unchanged.
                if (components?.Count > 0)
                {
                    components = PrepareComponents(components, screen);
                    foreach (var component in components)
                    {
                        try
                        {
                            // Each control is built from a new dictionary copied from the
                            // description, so AddColumn stores that copy rather than the shared
                            // one.
                            var comp = component.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
                            var type = comp.Get("componentType", caseInsensitiveKey: true, trim: true);
                            if (type.EqualsIgnoreCase("Label"))
                            {
                                AddLabel(comp);
                            }
                            else if (type.EqualsIgnoreCase("Entry"))
                            {
                                AddEntry(comp);
                            }
                            else if (type.EqualsIgnoreCase("NumericEntry"))
                            {
                                AddEntry(comp, true);
                            }
                            else if (type.EqualsIgnoreCase("DatePicker"))
                            {
                                AddDatePicker(comp);
                            }
                            else if (type.EqualsIgnoreCase("ComboBox"))
                            {
                                AddComboBox(comp);
                            }
                            else if (type.EqualsIgnoreCase("LookupComboBox"))
                            {
                                AddLookupComboBox(comp);
                            }
                            else if (type.EqualsIgnoreCase("DeviceConfigComboBox"))
                            {
                                AddDeviceConfigComboBox(comp);
                            }
                            else if (type.EqualsIgnoreCase("BarcodeLabel"))
                            {
                                AddBarcodeLabel(comp);
                            }
                            else if (new string[] { "Column", "NumericColumn", "DateColumn" }.ContainsIgnoreCase(type))
                            {
                                AddColumn(comp);
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Flags line-level entries as repeatable on picking-shipment screens and returns the list
        /// ordered for placement.
        /// </summary>
        public List<IDictionary<string, object>> PrepareComponents(List<IDictionary<string, object>> components, string screen)
        {

            // For a screen such as "XPickingShipment", every Entry or NumericEntry whose
            // sourceField starts with "lines." gets "repeatingfocusindex" = true, which AddEntry
            // reads back without case and which SetFocusToFirstRepeatableEntry relies on.
            if (screen.EndsWithIgnoreCase("PickingShipment"))
            {
                for (int i = 0; i < components.Count; i++)
                {
                    var isRepeatable = components[i].Get("sourceField", caseInsensitiveKey: true, trim: true).StartsWithIgnoreCase("lines.");
                    var isNumericOrEntry = new string[] { "NumericEntry", "Entry" }.ContainsIgnoreCase(components[i].Get("componentType", caseInsensitiveKey: true, trim: true));
                    if (isRepeatable && isNumericOrEntry)
                    {
                        components[i]["repeatingfocusindex"] = true;
                    }
                }
            }

            // Sorted by row, then column: (y=2,x=1), (y=1,x=3), (y=1,x=0) become (1,0), (1,3),
            // (2,1), so controls are created in row-major order.
            components = components.OrderBy(c => c.Get<int>("y", caseInsensitiveKey: true, trim: true)).
                ThenBy(c => c.Get<int>("x", caseInsensitiveKey: true, trim: true)).ToList();
            return components;
        }

        public void AddLabel(IDictionary<string, object> component)
        {
            var label = new Label { BindingContext = BindingContext };
            // A zero or missing fontSize keeps the label's default size.
            var fontSize = component.Get<int>("fontSize", caseInsensitiveKey: true, trim: true);
            if (fontSize > 0) { label.FontSize = fontSize; }
            if (component.Get<bool>("bold", caseInsensitiveKey: true, trim: true))
            {
                label.FontAttributes = FontAttributes.Bold;
            }
            // Labels bind one way only; the path comes from GetBindingPath, e.g. "lines.qty"
            // becomes "<LineBindingSourceName>[qty]".
            var path = GetBindingPath(component).Path;
            label.SetBinding(Label.TextProperty, path, BindingMode.OneWay);
            AddComponent(label, component);
        }

        public void AddEntry(IDictionary<string, object> component, bool numeric = false)
        {
            var entry = new BxEntry { HorizontalOptions = LayoutOptions.FillAndExpand, BindingContext = BindingContext };
            if (numeric)
            {
                entry.Keyboard = Keyboard.Numeric;
            }
            var tabIndex = component.Get<int>("tabIndex", caseInsensitiveKey: true, trim: true);
            if (tabIndex > 0)
            {
                entry.FocusIndex = tabIndex;
            }
            // Marks the entry for SetFocusToFirstRepeatableEntry; only entries flagged here or in
            // PrepareComponents are candidates in repeatable mode.
            if (component.Get<bool>("repeatingFocusIndex", caseInsensitiveKey: true, trim: true))
            {
                entry.RepeatingFocusIndex = true;
            }
            // The delegate is copied at creation, so LastEntryCompletedAction must be set before
            // AddClientUI for entries to receive it.
            entry.LastEntryCompletedAction = LastEntryCompletedAction;
            var binding = GetBindingPath(component);
            // Numeric entries convert text through NumericEntryConverter; plain entries bind
            // without a converter.
            NumericEntryConverter converter = numeric ? new NumericEntryConverter() : null;
            entry.SetBinding(Entry.TextProperty, binding.Path, BindingMode.TwoWay, converter);
            // A field under "lines.batches." also starts with "lines.", so both flags are true for
            // it and it takes this line branch; head fields take the second branch.
            if (binding.IsLine)
            {
                entry.UnfocusedAction = () => LineValuesChanged?.Invoke();
            }
            else if (!binding.IsBatch)
            {
                entry.UnfocusedAction = () => HeadValuesChanged?.Invoke();
            }
            AddComponent(entry, component);
        }

        public void AddDatePicker(IDictionary<string, object> component)
        {
            var formatName = component.Get("dataFormat", caseInsensitiveKey: true, trim: true);
            // A blank dataFormat falls back to "yyyy-MM-dd".
            var datePicker = new BxDatePicker
            {
                Format = string.IsNullOrWhiteSpace(formatName) ? "yyyy-MM-dd" : formatName,
                BindingContext = BindingContext
            };
            var binding = GetBindingPath(component);
            // Binds the nullable date two ways, so clearing the picker can write null back to the
            // source.
            datePicker.SetBinding(BxDatePicker.NullableDateProperty, binding.Path, BindingMode.TwoWay);
            if (binding.IsLine)
            {
                datePicker.Unfocused += (sender, e) => LineValuesChanged?.Invoke();
            }
            else if (!binding.IsBatch)
            {
                datePicker.Unfocused += (sender, e) => HeadValuesChanged?.Invoke();
            }
            AddComponent(datePicker, component);
        }

        public void AddComboBox(IDictionary<string, object> component)
        {
            var comboBox = new BxIconLabel { Icon = "far-ellipsis-v", ShowIcon = true, BindingContext = BindingContext };
            var binding = GetBindingPath(component);
            comboBox.SetBinding(BxIconLabel.SelectedIdProperty, binding.Path, BindingMode.TwoWay);
            // The text path inserts "name" before the closing bracket: "Head[customer]" becomes
            // "Head[customername]", so the id and its display name sit in sibling indexer entries.
            var textPath = binding.Path.Insert(binding.Path.Length - 1, "name");
            comboBox.SetBinding(BxIconLabel.TextProperty, textPath, BindingMode.TwoWay);
            if (binding.IsLine)
            {
                comboBox.ItemSelectedAction = () => LineValuesChanged?.Invoke();
            }
            else if (!binding.IsBatch)
            {
                comboBox.ItemSelectedAction = () => HeadValuesChanged?.Invoke();
            }
            comboBox.TappedAction = () => ComboBox_ItemTapped(component.Get("sourceObject", caseInsensitiveKey: true, trim: true), comboBox);
            AddComponent(comboBox, component);
        }

        public void AddLookupComboBox(IDictionary<string, object> component)
        {
            var comboBox = new BxIconLabel { Icon = "far-ellipsis-v", ShowIcon = true, BindingContext = BindingContext };
            var binding = GetBindingPath(component);
            comboBox.SetBinding(BxIconLabel.SelectedIdProperty, binding.Path, BindingMode.TwoWay);
            var textPath = binding.Path.Insert(binding.Path.Length - 1, "name");
            comboBox.SetBinding(BxIconLabel.TextProperty, textPath, BindingMode.TwoWay);

            // The filterSource field is resolved with the same path rules, and its current value
            // is read at tap time through FilterValue.
            var filterSourcePath = GetBindingPath(component.Get("filterSource", caseInsensitiveKey: true, trim: true)).Path;
            comboBox.SetBinding(BxIconLabel.FilterValueProperty, filterSourcePath, BindingMode.OneWay);
            
            if (binding.IsLine)
            {
                comboBox.ItemSelectedAction = () => LineValuesChanged?.Invoke();
            }
            else if (!binding.IsBatch)
            {
                comboBox.ItemSelectedAction = () => HeadValuesChanged?.Invoke();
            }
            comboBox.TappedAction = () => LookupComboBox_ItemTapped(component.Get("sourceObject", caseInsensitiveKey: true, trim: true), comboBox);
            AddComponent(comboBox, component);
        }

        public void AddDeviceConfigComboBox(IDictionary<string, object> component)
        {
            var comboBox = new BxIconLabel { Icon = "far-ellipsis-v", ShowIcon = true, BindingContext = BindingContext };
            // Only the last segment of sourceField, lowercased, is used: "head.Printer" gives
            // "printer" and the path "DeviceConfig[printer]".
            var propertyName = component.Get("sourceField", caseInsensitiveKey: true, trim: true)?.Split('.').Last().ToLower();
            var path = $"DeviceConfig[{propertyName}]";
            // Id and text share the same DeviceConfig path; no ItemSelectedAction is set, so a
            // selection here fires neither head nor line callbacks.
            comboBox.SetBinding(BxIconLabel.SelectedIdProperty, path, BindingMode.OneWayToSource);
            comboBox.SetBinding(BxIconLabel.TextProperty, path, BindingMode.TwoWay);
            comboBox.TappedAction = () => DeviceConfigComboBox_ItemTapped(component.Get("sourceObject", caseInsensitiveKey: true, trim: true), propertyName, comboBox);
            AddComponent(comboBox, component);
        }

        /// <summary>
        /// Remembers the tapped box before asking the view model, because the selection arrives
        /// later through ComboBox_ItemSelected and needs a target.
        /// </summary>
        private void ComboBox_ItemTapped(string tableName, BxIconLabel comboBox)
        {
            CurrentComboBox = comboBox;
            ComboBoxTapped?.Invoke(tableName);
        }

        private void LookupComboBox_ItemTapped(string tableName, BxIconLabel comboBox)
        {
            CurrentComboBox = comboBox;
            LookupComboBoxTapped?.Invoke(tableName, comboBox.FilterValue);
        }

        private void DeviceConfigComboBox_ItemTapped(string tableName, string propertyName, BxIconLabel comboBox)
        {
            CurrentComboBox = comboBox;
            DeviceConfigComboBoxTapped?.Invoke(tableName, propertyName);
        }

        /// <summary>
        /// Completes the tap/select round trip: writes id and name into the remembered combo box,
        /// whose two-way bindings carry them to the source, then runs its head or line callback.
        /// </summary>
        private void ComboBox_ItemSelected(string id, string name)
        {
            // A selection with no prior tap is ignored; CurrentComboBox is not cleared afterwards,
            // so repeated selections keep updating the same box.
            if (CurrentComboBox == null)
            {
                return;
            }
            CurrentComboBox.SelectedId = id;
            CurrentComboBox.Text = name;
            CurrentComboBox.ItemSelectedAction?.Invoke();
        }

        public void AddBarcodeLabel(IDictionary<string, object> component)
        {
            var barcodeLabel = new BxIconLabel { Icon = "far-qrcode", IconColor = Color.FromHex("000000"), ShowIcon = true, BindingContext = BindingContext };
            var path = GetBindingPath(component).Path;
            barcodeLabel.SetBinding(BxIconLabel.TextProperty, path, BindingMode.OneWay);

            var dataFormat = component.Get("dataFormat", caseInsensitiveKey: true, trim: true);

            // The text is read when tapped, so the handler receives the value bound at that moment
            // together with the configured dataFormat.
            barcodeLabel.TappedAction = () => BarcodeLabelTapped?.Invoke(barcodeLabel?.Text, dataFormat);

            AddComponent(barcodeLabel, component);
        }

        private (string Path, bool IsLine, bool IsBatch) GetBindingPath(IDictionary<string, object> component)
        {
            return GetBindingPath(component.Get("sourceField", caseInsensitiveKey: true, trim: true));
        }

        /// <summary>
        /// Maps a dotted sourceField to an indexer path on one of the three binding sources and
        /// reports its level.
        /// </summary>
        private (string Path, bool IsLine, bool IsBatch) GetBindingPath(string sourceField)
        {
            var fieldName = sourceField?.Split('.').Last().ToLower();
            // Batch is tested first because "lines.batches.x" also matches "lines."; e.g.
            // "lines.batches.Lot" yields (BatchSource[lot], IsLine true, IsBatch true), and "qty"
            // yields (HeadSource[qty], false, false).
            var isBatch = sourceField.StartsWithIgnoreCase("lines.batches.");
            var isLine = sourceField.StartsWithIgnoreCase("lines.");
            // If the chosen source name was never set, the path has an empty prefix such as
            // "[qty]".
            var sourceName = isBatch ? BatchBindingSourceName : (isLine ? LineBindingSourceName : HeadBindingSourceName);
            var path = $"{sourceName}[{fieldName}]";
            return (path, isLine, isBatch);
        }

        /// <summary>
        /// Columns become no control; the description joins ExtraColumns and a copy with "header"
        /// set to its "text" joins ExtraColumnHeaders, both lists being supplied by the view model.
        /// </summary>
        public void AddColumn(IDictionary<string, object> component)
        {
            ExtraColumns.Add(component);
            var header = component.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            header["header"] = header.Get("text", caseInsensitiveKey: true, trim: true);
            ExtraColumnHeaders.Add(header);
        }

        /// <summary>
        /// Dispatches to the grid or flex placement; the grid is checked first.
        /// </summary>
        public void AddComponent(View view, IDictionary<string, object> component)
        {
            if (MainGrid != null) { AddComponentToGrid(view, component); return; }
            if (MainFlexLayout != null) { AddComponentToFlexLayout(view, component); return; }
        }

        /// <summary>
        /// Places a control at grid cell (y, x), with a header label in column x-1 when x &gt; 0,
        /// and either opens a new row or overlays an existing named control.
        /// </summary>
        public void AddComponentToGrid(View view, IDictionary<string, object> component)
        {
            view.Margin = new Thickness(0, 0, 5, 0);
            var row = component.Get<int>("y", caseInsensitiveKey: true, trim: true);
            var column = component.Get<int>("x", caseInsensitiveKey: true, trim: true);
            // Height and width serve as row and column spans; zero keeps the default span in
            // SetPosition.
            var height = component.Get<int>("height", caseInsensitiveKey: true, trim: true);
            var width = component.Get<int>("width", caseInsensitiveKey: true, trim: true);

            var exists = MainGrid.FindByName<View>(component.Get("name", caseInsensitiveKey: true, trim: true));

            // A name not found in the grid's name scope means a new control, so an Auto row is
            // inserted at index y and children at row y or below move down one row.
            if (exists == null)
            {
                MainGrid.RowDefinitions.Insert(component.Get<int>("y", caseInsensitiveKey: true, trim: true), new RowDefinition { Height = GridLength.Auto });
                MoveGridComponents(row);
            }
            else
            {
                // Replacing a named control hides whatever occupies (y, x) and (y, x-1), i.e. the
                // old control and its header label, and the new pair is added on top.
                var exist = MainGrid.Children.Where(c => Grid.GetRow(c) == row && new List<int> { column, column - 1 }.Contains(Grid.GetColumn(c)));
                foreach (var item in exist)
                {
                    item.IsVisible = false;
                }
            }

            SetPosition(view, row, column, height, width);
            // Computed before adding anything, so the header label and the view are inserted next
            // to each other ahead of the first child in a later row.
            var gridIndexChildIndex = GetGridChildIndex(row);
            // E.g. x=2, y=3: the header goes to (3,1) and the view to (3,2); a control in column 0
            // gets no header.
            if (column > 0)
            {
                var labelHeader = new BxHeaderLabel { Text = component.Get("text", caseInsensitiveKey: true, trim: true), Margin = new Thickness(5, 0, 0, 0) };
                SetPosition(labelHeader, row, column - 1, 0, 0);
                AddViewToGrid(labelHeader, gridIndexChildIndex);
                gridIndexChildIndex++;
            }
            AddViewToGrid(view, gridIndexChildIndex);
        }

        /// <summary>
        /// Finds the first child whose row is greater than the given row, keeping the Children list
        /// grouped by row when a new view is inserted there.
        /// </summary>
        public int GetGridChildIndex(int row)
        {
            for (int i = 0; i < MainGrid.Children.Count; i++)
            {
                if (Grid.GetRow(MainGrid.Children[i]) > row) { return i; }
            }
            return 0;
        }

        /// <summary>
        /// Indexes outside the current range, including any index on an empty grid, append the
        /// view.
        /// </summary>
        public void AddViewToGrid(View view, int index)
        {
            if (index >= 0 && index < MainGrid.Children.Count)
            {
                MainGrid.Children.Insert(index,view);
            }
            else
            {
                MainGrid.Children.Add(view);
            }
        }

        /// <summary>
        /// Adds a row made of a header label and the control to MainFlexLayout, with FlexLayout
        /// order taken from y.
        /// </summary>
        public void AddComponentToFlexLayout(View view, IDictionary<string, object> component)
        {
            var order = component.Get<int>("y", caseInsensitiveKey: true, trim: true);

            var exists = MainFlexLayout.FindByName<View>(component.Get("name", caseInsensitiveKey: true, trim: true));
            // For a new name, existing items with order y or higher are bumped by one to free slot
            // y; a known name instead hides the old view and adds the new row beside it.
            if (exists == null)
            {
                MoveFlexLayoutComponents(order);
            }
            else
            {
                exists.IsVisible = false;
            }

            // Column 0 holds the header at HeaderWidth, column 1 takes the remaining space for the
            // control.
            var layout = new Grid 
            { 
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = GridLength.Auto}
                },
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition
                    {
                        Width = new GridLength(HeaderWidth.GetValueOrDefault())
                    },
                    new ColumnDefinition
                    {
                        Width = GridLength.Star
                    }
                }
            };
            var label = new Label { Text = component.Get("text", caseInsensitiveKey: true, trim: true), Margin = new Thickness(0, 3, 0, 3) };
            if (HeaderWidth.HasValue)
            {
                label.WidthRequest = HeaderWidth.GetValueOrDefault();
            }
            
            // Read-only controls (Label, BxIconLabel) get vertical spacing, input controls get a
            // right margin of 5.
            view.Margin = view is Label || view is BxIconLabel ? new Thickness(0, 3, 0, 3) : new Thickness(0, 0, 5, 0);
            Grid.SetColumn(label, 0);
            layout.Children.Add(label);
            Grid.SetColumn(view, 1);
            layout.Children.Add(view);
            // Order decides position within the flex layout independently of the Children list, so
            // the new row lands at slot y.
            FlexLayout.SetOrder(layout, order);
            MainFlexLayout.Children.Add(layout);
        }

        /// <summary>
        /// Shifts every item at or after the given order down by one, e.g. inserting at 2 turns
        /// orders 0,2,3 into 0,3,4.
        /// </summary>
        public void MoveFlexLayoutComponents(int order)
        {
            if (MainFlexLayout.Children != null && MainFlexLayout.Children.Any())
            {
                foreach (var item in MainFlexLayout.Children)
                {
                    var currentOrden = FlexLayout.GetOrder(item);
                    if (currentOrden >= order)
                    {
                        FlexLayout.SetOrder(item, currentOrden + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Must be called after the row insert: it moves children at or below the new row down, and
        /// spans read the updated RowDefinitions count.
        /// </summary>
        public void MoveGridComponents(int row)
        {
            if (MainGrid.Children?.Count > 0)
            {
                foreach (var item in MainGrid.Children)
                {
                    var currentRow = Grid.GetRow(item);
                    if (currentRow >= row)
                    {
                        Grid.SetRow(item, currentRow + 1);
                    }
                    // A child spanning all rows before the insert is stretched to cover all rows:
                    // 5 rows before, span 5, count now 6, so span becomes 6.
                    var currentRowSpan = Grid.GetRowSpan(item);
                    var allRows = MainGrid.RowDefinitions.Count;
                    if (currentRowSpan > 1 && currentRowSpan == allRows - 1)
                    {
                        Grid.SetRowSpan(item, allRows);
                    }
                }
            }
        }

        /// <summary>
        /// Spans are applied only when positive, so passing 0 leaves the existing span untouched.
        /// </summary>
        public void SetPosition(View component, int row, int column, int rowspan = 0, int columspan = 0)
        {
            Grid.SetRow(component, row);
            Grid.SetColumn(component, column);
            if (rowspan > 0)
            {
                Grid.SetRowSpan(component, rowspan);
            }
            if (columspan > 0)
            {
                Grid.SetColumnSpan(component, columspan);
            }
        }

        #endregion

        #region Add value to focused entry

        /// <summary>
        /// Command delegates the page pushes to the view model: AddClientUI builds the UI and
        /// SetValueToFocusedEntry fills the focused entry; the focus properties are bound toward
        /// the source in the constructor.
        /// </summary>
        public static readonly BindableProperty AddClientUIProperty =
            BindableProperty.Create("AddClientUI", typeof(Action<string, string, string, string, double?>), typeof(BxContentPage), null, BindingMode.OneWayToSource);
        public static readonly BindableProperty SetValueToFocusedEntryProperty =
            BindableProperty.Create("SetValueToFocusedEntry", typeof(Action<string, bool>), typeof(BxContentPage), null, BindingMode.OneWayToSource);
        public static readonly BindableProperty SetFocusToFirstEntryProperty =
            BindableProperty.Create("SetFocusToFirstEntry", typeof(Action), typeof(BxContentPage), null, BindingMode.OneWay);
        public static readonly BindableProperty SetFocusToFirstRepeatableEntryProperty =
            BindableProperty.Create("SetFocusToFirstRepeatableEntry", typeof(Action), typeof(BxContentPage), null, BindingMode.OneWay);
        public static readonly BindableProperty SelectedItemPositionProperty =
            BindableProperty.Create("SelectedItemPosition", typeof(ScrollToPosition?), typeof(BxContentPage), null, BindingMode.OneWayToSource);

        public Action<string, string, string, string, double?> AddClientUI
        {
            get { return (Action<string, string, string, string, double?>)GetValue(AddClientUIProperty); }
            set { SetValue(AddClientUIProperty, value); }
        }

        public Action<string, bool>  SetValueToFocusedEntry
        {
            get { return (Action<string, bool>)GetValue(SetValueToFocusedEntryProperty); }
            set { SetValue(SetValueToFocusedEntryProperty, value); }
        }

        public Action SetFocusToFirstEntry
        {
            get { return (Action)GetValue(SetFocusToFirstEntryProperty); }
            set { SetValue(SetFocusToFirstEntryProperty, value); }
        }

        public Action SetFocusToFirstRepeatableEntry
        {
            get { return (Action)GetValue(SetFocusToFirstRepeatableEntryProperty); }
            set { SetValue(SetFocusToFirstRepeatableEntryProperty, value); }
        }

        public ScrollToPosition? SelectedItemPosition
        {
            get { return (ScrollToPosition?)GetValue(SelectedItemPositionProperty); }
            set { SetValue(SelectedItemPositionProperty, value); }
        }

        /// <summary>
        /// Handed to each BxEntry when it is created.
        /// </summary>
        public Action LastEntryCompletedAction { get; set; }

        /// <summary>
        /// Runs on the main thread because it touches controls; the view model can call it from any
        /// thread, and errors are swallowed.
        /// </summary>
        public void SetValueToFocusedEntryInvoked(string value, bool complete)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    // Searches the grid if present, otherwise the flex layout.
                    var layout = MainGrid as Layout ?? MainFlexLayout;
                    var focusedEntry = GetFocusedEntry(layout);
                    if (focusedEntry != null)
                    {
                        focusedEntry.Text = value;
                        // Passes the complete flag on to the entry's unfocus handling, which
                        // includes the head or line callback set in AddEntry.
                        focusedEntry.InvokeUnfocused?.Invoke(complete);
                    }
                }
                catch { }
            });
        }

        /// <summary>
        /// Depth-first search through nested layouts, returning the first BxEntry whose HasFocus
        /// delegate reports true, or null.
        /// </summary>
        private BxEntry GetFocusedEntry(Layout layout)
        {
            if (layout?.Children.Count > 0)
            {
                foreach (var child in layout.Children)
                {
                    var entry = child as BxEntry;
                    if (entry != null)
                    {
                        // An entry with no HasFocus delegate counts as unfocused.
                        if (entry.HasFocus?.Invoke() == true) 
                        { 
                            return entry; 
                        }
                    }
                    var childLayout = child as Layout;
                    if (childLayout != null)
                    {
                        var childEntry = GetFocusedEntry(childLayout);
                        if (childEntry != null) 
                        {
                            return childEntry;
                        }
                    }
                }
            }
            return null;
        }

        public void SetFocusToFirstEntryInvoked()
        {
            SetFocusToFirstFocusableEntry(false);
        }

        public void SetFocusToFirstRepeatableEntryInvoked()
        {
            SetFocusToFirstFocusableEntry(true);
        }

        /// <summary>
        /// Marshals to the main thread, picks the entry with the lowest positive FocusIndex (only
        /// repeatable entries when asked) and sets its SetFocus flag; if none qualifies nothing
        /// changes.
        /// </summary>
        public void SetFocusToFirstFocusableEntry(bool repeatable)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    var layout = MainGrid as Layout ?? MainFlexLayout;
                    var entry = GetFirstFocusableEntry(layout, repeatable);
                    if (entry != null)
                    {
                        entry.SetFocus = true;
                    }
                }
                catch { }
            });
        }

        /// <summary>
        /// Returns the visible, enabled BxEntry with the smallest positive FocusIndex below
        /// currentIndex across nested layouts; the default 9999 bounds the search, so indexes of
        /// 9999 or more are never chosen.
        /// </summary>
        public BxEntry GetFirstFocusableEntry(Layout layout, bool repeatable, int currentIndex = 9999)
        {
            BxEntry retVal = null;
            if (layout?.Children.Count > 0)
            {
                foreach (var child in layout.Children)
                {
                    var entry = child as BxEntry;
                    // E.g. entries with FocusIndex 3, 1, 2 in that order: 3 is taken (bound 3),
                    // then 1 replaces it (bound 1), and 2 is rejected, so the result has index 1.
                    if (entry != null && entry.IsVisible && entry.IsEnabled && entry.FocusIndex > 0 && entry.FocusIndex < currentIndex)
                    {
                        // In repeatable mode an entry with a lower index but no
                        // RepeatingFocusIndex is skipped and the search goes on.
                        if (!repeatable || entry.RepeatingFocusIndex)
                        {
                            retVal = entry;
                            // Lowering the bound makes later siblings and nested layouts compete
                            // only with smaller indexes.
                            currentIndex = retVal.FocusIndex;
                            continue;
                        }
                    }
                    var childLayout = child as Layout;
                    if (childLayout != null)
                    {
                        // The current bound is passed down, so a nested result is always lower
                        // than anything found so far and can replace it.
                        var childEntry = GetFirstFocusableEntry(childLayout, repeatable, currentIndex);
                        if (childEntry != null)
                        {
                            retVal = childEntry;
                            currentIndex = childEntry.FocusIndex;
                        }
                    }
                }
            }
            return retVal;
        }

		#endregion
	}
}
