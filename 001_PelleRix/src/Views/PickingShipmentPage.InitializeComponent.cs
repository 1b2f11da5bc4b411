/*
 * Builds the picking shipment page entirely in code, binding every value, command and visibility
 * flag by path to the auto-wired view model. InitializeComponent adds header-plus-control rows to
 * a column flex layout, and each row's FlexLayout order, not its insertion position, sets where it
 * appears. The root absolute layout stacks the scrolling form, a grey strip, the package tab
 * strip, the toolbar and a loading overlay, in that drawing order. Named elements are registered
 * before the root layout becomes the page content.
 */
using PelleRix.Controls;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PelleRix.Views
{
    public partial class PickingShipmentPage
    {
        private BxFlexLayout MainLayout;
        /// <summary>
        /// Focus indices interleave the two dimension sets: Height 60, Length2 61, Length 70,
        /// Width2 71, Width 80, Height2 81. The second set reuses flex orders 10 to 12 but has its
        /// own Show...2 visibility paths.
        /// </summary>
        private BxEntry PackagesEntry, TotalWeightEntry, PackageNameEntry, ContentEntry, WeightEntry, HeightEntry, LengthEntry,
            WidthEntry, Length2Entry, Width2Entry, Height2Entry, LoadMeterEntry, VolumeEntry;
        private ScrollView TabScrollView;
        private StackLayout TabLayout;

        /// <summary>
        /// Later children of the root absolute layout draw above earlier ones, so the overlay and
        /// spinner cover the toolbar while IsLoading is true. The bottom-anchored bars use height
        /// -1 to size themselves, and the form's bottom padding of 120 lets its last rows scroll
        /// clear of them.
        /// </summary>
        private void InitializeComponent() {
            SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            MainLayout = new BxFlexLayout();
            MainLayout.SetValue(FlexLayout.DirectionProperty, FlexDirection.Column);

            var deliveryMethodGrid = CreateRow(1, "ShowDeliveryMethod", "DeliveryMethodHeader");
            var deliveryMethodLabel = CreateIconLabel("DeliveryMethod", "SelectDeliveryMethodCommand");
            deliveryMethodGrid.Children.Add(deliveryMethodLabel);
            MainLayout.Children.Add(deliveryMethodGrid);

            var deliveryServicesGrid = CreateRow(2, "ShowDeliveryServices", "DeliveryServicesHeader");
            var deliveryServicesLabel = CreateIconLabel("DeliveryServices", "SelectDeliveryServicesCommand");
            deliveryServicesLabel.SetBinding(BxIconLabel.MaxLinesProperty, "DeliveryServicesMaxLines");
            deliveryServicesGrid.Children.Add(deliveryServicesLabel);
            MainLayout.Children.Add(deliveryServicesGrid);

            var packagesGrid = CreateRow(3, "ShowPackages", "PackagesHeader");
            PackagesEntry = CreateEntry("Packages", 10, false, "PackagesFocused", "PackagesUnfocusedCommand", null, true, "PackagesEnabled");
            packagesGrid.Children.Add(PackagesEntry);
            MainLayout.Children.Add(packagesGrid);

            var totalWeightGrid = CreateRow(4, "ShowTotalWeight", "TotalWeightHeader");
            TotalWeightEntry = CreateEntry("TotalWeight", 20, false, "TotalWeightFocused", "TotalWeightUnfocusedCommand", "ShowTotalWeight", true, null);
            totalWeightGrid.Children.Add(TotalWeightEntry);
            MainLayout.Children.Add(totalWeightGrid);

            var packageDetailsSplit = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromRgb(189, 189, 189),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0, 3, 0, 0)
            };
            FlexLayout.SetOrder(packageDetailsSplit, 5);
            packageDetailsSplit.SetBinding(VisualElement.IsVisibleProperty, "ShowPackageDetailsSplit");
            MainLayout.Children.Add(packageDetailsSplit);

            var packageTypeGrid = CreateRow(6, "ShowPackageType", "PackageTypeHeader");
            var packageTypeLabel = CreateIconLabel("PackageType", "SelectPackageTypeCommand");
            packageTypeLabel.SetBinding(VisualElement.IsEnabledProperty, "PackageTypeEnabled");
            packageTypeGrid.Children.Add(packageTypeLabel);
            MainLayout.Children.Add(packageTypeGrid);

            var packageNameGrid = CreateRow(7, "ShowPackageName", "PackageNameHeader");
            PackageNameEntry = CreateEntry("PackageName", 30, true, "PackageNameFocused", null, "ShowPackageName", false, "PackageNameEnabled");
            packageNameGrid.Children.Add(PackageNameEntry);
            MainLayout.Children.Add(packageNameGrid);

            var contentGrid = CreateRow(8, "ShowContent", "ContentHeader");
            ContentEntry = CreateEntry("Content", 40, true, "ContentFocused", null, "ShowContent", false, "ContentEnabled");
            contentGrid.Children.Add(ContentEntry);
            MainLayout.Children.Add(contentGrid);

            var weightGrid = CreateRow(9, "ShowWeight", "WeightHeader");
            WeightEntry = CreateEntry("Weight", 50, true, "WeightFocused", "WeightUnfocusedCommand", "ShowWeight", true, "WeightEnabled");
            weightGrid.Children.Add(WeightEntry);
            MainLayout.Children.Add(weightGrid);

            var heightGrid = CreateRow(10, "ShowHeight", "HeightHeader");
            HeightEntry = CreateEntry("Height", 60, true, "HeightFocused", "HeightUnfocusedCommand", "ShowHeight", true, "HeightEnabled");
            heightGrid.Children.Add(HeightEntry);
            MainLayout.Children.Add(heightGrid);

            var lengthGrid = CreateRow(11, "ShowLength", "LengthHeader");
            LengthEntry = CreateEntry("Length", 70, true, "LengthFocused", "LengthUnfocusedCommand", "ShowLength", true, "LengthEnabled");
            lengthGrid.Children.Add(LengthEntry);
            MainLayout.Children.Add(lengthGrid);

            var widthGrid = CreateRow(12, "ShowWidth", "WidthHeader");
            WidthEntry = CreateEntry("Width", 80, true, "WidthFocused", "WidthUnfocusedCommand", "ShowWidth", true, "WidthEnabled");
            widthGrid.Children.Add(WidthEntry);
            MainLayout.Children.Add(widthGrid);

            var length2Grid = CreateRow(10, "ShowLength2", "LengthHeader");
            Length2Entry = CreateEntry("Length", 61, true, "Length2Focused", "LengthUnfocusedCommand", "ShowLength2", true, "LengthEnabled");
            length2Grid.Children.Add(Length2Entry);
            MainLayout.Children.Add(length2Grid);

            var width2Grid = CreateRow(11, "ShowWidth2", "WidthHeader");
            Width2Entry = CreateEntry("Width", 71, true, "Width2Focused", "WidthUnfocusedCommand", "ShowWidth2", true, "WidthEnabled");
            width2Grid.Children.Add(Width2Entry);
            MainLayout.Children.Add(width2Grid);

            var height2Grid = CreateRow(12, "ShowHeight2", "HeightHeader");
            Height2Entry = CreateEntry("Height", 81, true, "Height2Focused", "HeightUnfocusedCommand", "ShowHeight2", true, "HeightEnabled");
            height2Grid.Children.Add(Height2Entry);
            MainLayout.Children.Add(height2Grid);

            var loadMeterGrid = CreateRow(13, "ShowLoadMeter", "LoadMeterHeader");
            LoadMeterEntry = CreateEntry("LoadMeter", 90, true, "LoadMeterFocused", "LoadMeterUnfocusedCommand", "ShowLoadMeter", true, "LoadMeterEnabled");
            loadMeterGrid.Children.Add(LoadMeterEntry);
            MainLayout.Children.Add(loadMeterGrid);

            var volumeGrid = CreateRow(14, "ShowVolume", "VolumeHeader");
            VolumeEntry = CreateEntry("Volume", 100, true, "VolumeFocused", "VolumeUnfocusedCommand", "ShowVolume", true, "VolumeEnabled");
            volumeGrid.Children.Add(VolumeEntry);
            MainLayout.Children.Add(volumeGrid);

            var rootLayout = new AbsoluteLayout();

            var mainScrollView = new ScrollView
            {
                Padding = new Thickness(5, 3, 5, 120),
                Content = MainLayout
            };
            AbsoluteLayout.SetLayoutBounds(mainScrollView, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(mainScrollView, AbsoluteLayoutFlags.All);
            rootLayout.Children.Add(mainScrollView);

            var toolbarBoxView = new BoxView { BackgroundColor = Color.FromRgb(189, 189, 189) };
            toolbarBoxView.SetBinding(VisualElement.HeightRequestProperty, "ToolbarBoxViewHeight");
            AbsoluteLayout.SetLayoutBounds(toolbarBoxView, new Rectangle(0, 1, 1, -1));
            AbsoluteLayout.SetLayoutFlags(toolbarBoxView, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            rootLayout.Children.Add(toolbarBoxView);

            TabLayout = new StackLayout
            {
                HeightRequest = 59,
                Orientation = StackOrientation.Horizontal,
                Spacing = 1
            };
            TabScrollView = new ScrollView
            {
                HeightRequest = 59,
                Padding = new Thickness(0, 0, 0, 60),
                Orientation = ScrollOrientation.Horizontal,
                Content = TabLayout
            };
            AbsoluteLayout.SetLayoutBounds(TabScrollView, new Rectangle(0, 1, 1, -1));
            AbsoluteLayout.SetLayoutFlags(TabScrollView, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            TabScrollView.SetBinding(VisualElement.IsVisibleProperty, "ShowPackageBoxes");
            rootLayout.Children.Add(TabScrollView);

            var toolbarLayout = new AbsoluteLayout
            {
                HeightRequest = 59,
                BackgroundColor = Color.FromRgb(250, 250, 250)
            };
            AbsoluteLayout.SetLayoutBounds(toolbarLayout, new Rectangle(0, 1, 1, -1));
            AbsoluteLayout.SetLayoutFlags(toolbarLayout, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);

            var backButton = CreateToolbarItem("BackButtonText", "far-hand-point-left", "GoBackCommand", "ShowBackButton");
            AbsoluteLayout.SetLayoutBounds(backButton, new Rectangle(0, 0, 0.2, 1));
            AbsoluteLayout.SetLayoutFlags(backButton, AbsoluteLayoutFlags.All);
            toolbarLayout.Children.Add(backButton);

            var centerButtons = new BxFlexLayout { Padding = new Thickness(0) };
            centerButtons.SetValue(FlexLayout.JustifyContentProperty, FlexJustify.SpaceEvenly);
            AbsoluteLayout.SetLayoutBounds(centerButtons, new Rectangle(0.5, 0, 0.6, 1));
            AbsoluteLayout.SetLayoutFlags(centerButtons, AbsoluteLayoutFlags.All);

            var addressButton = CreateToolbarItem("AddressButtonText", "fas-address-book", "AddressCommand", "ShowAddressButton");
            addressButton.HorizontalOptions = LayoutOptions.CenterAndExpand;
            addressButton.WidthRequest = 59;
            centerButtons.Children.Add(addressButton);

            var receiveButton = CreateToolbarItem("ReceiveButtonText", "fas-download", "ReceiveCommand", "ShowReceiveButton");
            receiveButton.HorizontalOptions = LayoutOptions.CenterAndExpand;
            receiveButton.WidthRequest = 59;
            centerButtons.Children.Add(receiveButton);

            toolbarLayout.Children.Add(centerButtons);

            var sendButton = CreateToolbarItem("SendButtonText", "fas-check", "SendCommand", "ShowSendButton");
            AbsoluteLayout.SetLayoutBounds(sendButton, new Rectangle(1, 0, 0.2, 1));
            AbsoluteLayout.SetLayoutFlags(sendButton, AbsoluteLayoutFlags.All);
            toolbarLayout.Children.Add(sendButton);

            rootLayout.Children.Add(toolbarLayout);

            var loadingOverlay = new ContentView
            {
                BackgroundColor = Color.FromRgb(17, 17, 17),
                Opacity = 0.5
            };
            AbsoluteLayout.SetLayoutFlags(loadingOverlay, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(loadingOverlay, new Rectangle(0, 0, 1, 1));
            loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            rootLayout.Children.Add(loadingOverlay);

            var loadingIndicator = new ActivityIndicator();
            AbsoluteLayout.SetLayoutFlags(loadingIndicator, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(loadingIndicator, new Rectangle(0.5, 0.5, -1, -1));
            loadingIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            rootLayout.Children.Add(loadingIndicator);

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            RegisterName(nameScope, "MainLayout", MainLayout);
            RegisterName(nameScope, "PackagesEntry", PackagesEntry);
            RegisterName(nameScope, "TotalWeightEntry", TotalWeightEntry);
            RegisterName(nameScope, "PackageNameEntry", PackageNameEntry);
            RegisterName(nameScope, "ContentEntry", ContentEntry);
            RegisterName(nameScope, "WeightEntry", WeightEntry);
            RegisterName(nameScope, "HeightEntry", HeightEntry);
            RegisterName(nameScope, "LengthEntry", LengthEntry);
            RegisterName(nameScope, "WidthEntry", WidthEntry);
            RegisterName(nameScope, "Length2Entry", Length2Entry);
            RegisterName(nameScope, "Width2Entry", Width2Entry);
            RegisterName(nameScope, "Height2Entry", Height2Entry);
            RegisterName(nameScope, "LoadMeterEntry", LoadMeterEntry);
            RegisterName(nameScope, "VolumeEntry", VolumeEntry);
            RegisterName(nameScope, "TabScrollView", TabScrollView);
            RegisterName(nameScope, "TabLayout", TabLayout);

            SetValue(ContentPage.ContentProperty, rootLayout);
        }

        private static void RegisterName(INameScope nameScope, string name, Element element)
        {
            nameScope.RegisterName(name, element);
            // Keeps any StyleId that is already set and falls back to the registered name.
            if (element.StyleId == null)
            {
                element.StyleId = name;
            }
        }

        private static BxGrid CreateRow(int order, string visiblePath, string headerPath)
        {
            var grid = new BxGrid();
            FlexLayout.SetOrder(grid, order);
            grid.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var headerColumn = new ColumnDefinition();
            // Every row binds its header column to the same ShipmentHeaderWidth, so the headers
            // line up; callers put the value control in column 1.
            headerColumn.SetBinding(ColumnDefinition.WidthProperty, "ShipmentHeaderWidth");
            grid.ColumnDefinitions.Add(headerColumn);
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var header = new Label { Margin = new Thickness(0, 3, 0, 3) };
            header.SetBinding(Label.TextProperty, headerPath);
            Grid.SetColumn(header, 0);
            grid.Children.Add(header);
            return grid;
        }

        private static BxIconLabel CreateIconLabel(string textPath, string commandPath)
        {
            var label = new BxIconLabel();
            label.SetBinding(BxIconLabel.TextProperty, textPath);
            Grid.SetColumn(label, 1);
            label.Margin = new Thickness(0, 3, 0, 3);
            label.Icon = "far-ellipsis-v";
            label.SetBinding(BxIconLabel.CommandProperty, commandPath);
            label.SetValue(BxIconLabel.ShowIconProperty, true);
            return label;
        }

        private static BxEntry CreateEntry(string textPath, int focusIndex, bool repeatingFocusIndex, string focusedPath,
            string unfocusedCommandPath, string visiblePath, bool numeric, string enabledPath)
        {
            var entry = new BxEntry();
            entry.SetBinding(Entry.TextProperty, textPath);
            Grid.SetColumn(entry, 1);
            entry.SetValue(BxEntry.FocusIndexProperty, focusIndex);
            if (repeatingFocusIndex)
            {
                entry.SetValue(BxEntry.RepeatingFocusIndexProperty, true);
            }
            // TwoWay so the view model can move focus to the entry and the entry reports its
            // focus state back.
            entry.SetBinding(BxEntry.SetFocusProperty, new Binding(focusedPath, BindingMode.TwoWay));
            // A null path skips that binding and leaves the entry's default.
            if (unfocusedCommandPath != null)
            {
                entry.SetBinding(BxEntry.UnfocusedCommandProperty, unfocusedCommandPath);
            }
            if (visiblePath != null)
            {
                entry.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            }
            entry.HorizontalOptions = LayoutOptions.FillAndExpand;
            if (numeric)
            {
                entry.Keyboard = Keyboard.Numeric;
            }
            if (enabledPath != null)
            {
                entry.SetBinding(VisualElement.IsEnabledProperty, enabledPath);
            }
            return entry;
        }

        private static BxToolbarItem CreateToolbarItem(string textPath, string icon, string commandPath, string visiblePath)
        {
            var item = new BxToolbarItem();
            item.SetBinding(BxToolbarItem.TextProperty, textPath);
            item.SetValue(BxToolbarItem.IconProperty, icon);
            item.SetBinding(BxToolbarItem.CommandProperty, commandPath);
            item.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            return item;
        }
    }
}
