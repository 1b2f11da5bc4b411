/*
 * Registers the page's bindable properties, so that bindings can supply the list of
 * dictionary-based items, the current index and two commands, and can receive an Action<int> from
 * the page.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using PelleRix.Controls;
using PelleRix.ViewModels;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    public partial class PickingShipmentPage : BxContentPage
    {
        /// <summary>
        /// Defaults to null until a binding sets it, and each change of the collection runs
        /// OnItemsChanged.
        /// </summary>
        public static readonly BindableProperty ItemsProperty =
            BindableProperty.Create(nameof(Items), typeof(ObservableCollection<ObservableDictionary<string, object>>),
                typeof(PickingShipmentPage), null, BindingMode.TwoWay, propertyChanged: OnItemsChanged);

        /// <summary>
        /// Defaults to 0; two-way binding writes changes made on the page back to the source.
        /// </summary>
        public static readonly BindableProperty CurrentIndexProperty =
            BindableProperty.Create(nameof(CurrentIndex), typeof(int), typeof(PickingShipmentPage), 0, BindingMode.TwoWay);

        public static readonly BindableProperty TabPressedCommandProperty =
            BindableProperty.Create(nameof(TabPressedCommand), typeof(ICommand), typeof(PickingShipmentPage), null,
                BindingMode.TwoWay);

        public static readonly BindableProperty LastEntryCompletedCommandProperty =
            BindableProperty.Create(nameof(LastEntryCompletedCommand), typeof(ICommand), typeof(PickingShipmentPage), null,
                BindingMode.TwoWay);

        /// <summary>
        /// With OneWayToSource, the page's value is pushed to the bound source, so the source can
        /// invoke the Action&lt;int&gt; that the page assigns.
        /// </summary>
        public static readonly BindableProperty ColorItemActionProperty =
            BindableProperty.Create(nameof(ColorItemAction), typeof(Action<int>), typeof(PickingShipmentPage), null,
                BindingMode.OneWayToSource);
    }
}
