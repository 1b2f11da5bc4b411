/*
 * Drives a tabbed picking page in which each item of a bound collection gets a numbered button in
 * a horizontal strip. Tapping a tab or completing the last entry field selects a tab. Selecting a
 * tab highlights its button, writes the index to CurrentIndex and then runs TabPressedCommand, so
 * the view model sees the new index first. The strip is rebuilt when Items is replaced or reset,
 * and is changed one tab at a time on add or remove events. The page also hands its ColorItem
 * method to the view model, so the model can mark a tab by index.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickingShipmentPage : BxContentPage
    {
        #region - Properties -

        /// <summary>
        /// Time of the last accepted tab selection, used to ignore selections that follow within
        /// 300 ms. It is set in the constructor, so a selection in the first 300 ms after creation
        /// is ignored too.
        /// </summary>
        private DateTime lastTappedTime;

        public System.Collections.ObjectModel.ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get => (System.Collections.ObjectModel.ObservableCollection<ObservableDictionary<string, object>>)GetValue(ItemsProperty);
                set => SetValue(ItemsProperty, value);
        }

        public int CurrentIndex
        {
            get => (int)GetValue(CurrentIndexProperty);
            set => SetValue(CurrentIndexProperty, value);
        }

        public ICommand TabPressedCommand
        {
            get => (ICommand)GetValue(TabPressedCommandProperty);
            set => SetValue(TabPressedCommandProperty, value);
        }

        public ICommand LastEntryCompletedCommand
        {
            get => (ICommand)GetValue(LastEntryCompletedCommandProperty);
            set => SetValue(LastEntryCompletedCommandProperty, value);
        }

        public System.Action<int> ColorItemAction
        {
            get => (System.Action<int>)GetValue(ColorItemActionProperty);
            set => SetValue(ColorItemActionProperty, value);
        }

        #endregion

        #region - Events -

        public PickingShipmentPage()
        {
            this.InitializeComponent();

            this.MainFlexLayout = MainLayout;

            // Each binding's source is whatever BindingContext holds at construction. TwoWay keeps
            // the page's property and the context's property of the same name in step.
            this.SetBinding(ItemsProperty, new Binding(nameof(this.Items), BindingMode.TwoWay, null, null, null, this.BindingContext));
            this.SetBinding(CurrentIndexProperty, new Binding(nameof(this.CurrentIndex), BindingMode.TwoWay, null, null, null, this.BindingContext));
            this.SetBinding(TabPressedCommandProperty, new Binding(nameof(this.TabPressedCommand), BindingMode.TwoWay, null, null, null, this.BindingContext));
            this.SetBinding(LastEntryCompletedCommandProperty, new Binding(nameof(this.LastEntryCompletedCommand), BindingMode.TwoWay, null, null, null, this.BindingContext));

            // The method is assigned first, and the OneWayToSource binding then pushes it into the
            // context's ColorItemAction; the page never reads it back.
            ColorItemAction = ColorItem;
            this.SetBinding(ColorItemActionProperty, new Binding(nameof(this.ColorItemAction), BindingMode.OneWayToSource, null, null, null, this.BindingContext));

            lastTappedTime = DateTime.Now;

            LastEntryCompletedAction = LastEntryCompleted;

            // Every entry calls the same handler when its input is completed, so finishing any of
            // these fields can advance the tabs.
            PackageNameEntry.LastEntryCompletedAction = LastEntryCompleted;
            ContentEntry.LastEntryCompletedAction = LastEntryCompleted;
            WeightEntry.LastEntryCompletedAction = LastEntryCompleted;
            HeightEntry.LastEntryCompletedAction = LastEntryCompleted;
            Height2Entry.LastEntryCompletedAction = LastEntryCompleted;
            LengthEntry.LastEntryCompletedAction = LastEntryCompleted;
            Length2Entry.LastEntryCompletedAction = LastEntryCompleted;
            WidthEntry.LastEntryCompletedAction = LastEntryCompleted;
            Width2Entry.LastEntryCompletedAction = LastEntryCompleted;
            LoadMeterEntry.LastEntryCompletedAction = LastEntryCompleted;
            VolumeEntry.LastEntryCompletedAction = LastEntryCompleted;
        }

        private void LastEntryCompleted()
        {
            // The work is posted to the main thread because it changes button colors and scrolls;
            // any exception is swallowed.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    LastEntryCompletedCommand?.Execute(null);

                    // Moves to the next tab unless this is the last one. With three items and
                    // CurrentIndex 1 it selects tab 2, while at 2 nothing happens.
                    if (CurrentIndex < Items.Count - 1)
                        Button_Clicked(CurrentIndex + 1);
                }
                catch { }
            });
        }

        private void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            try
            {
                // A Reset carries no item ranges, so the whole strip is rebuilt from Items.
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                {
                    ResetTabs();
                    return;
                }

                // A replace brings both old and new items, giving a removal followed by an
                // addition; each event removes or adds at most one tab.
                if (e.OldItems != null)
                    RemoveTab(e.OldStartingIndex);

                if (e.NewItems != null)
                    AddTab(e.NewStartingIndex);
            }
            catch { }
        }

        /// <summary>
        /// Items may be null or replaced through the binding, so the collection handler is moved
        /// to each new list as it is set and the tabs are rebuilt for it.
        /// </summary>
        private static void OnItemsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var page = (PickingShipmentPage)bindable;
            if (oldValue is System.Collections.Specialized.INotifyCollectionChanged oldItems)
                oldItems.CollectionChanged -= page.Items_CollectionChanged;
            if (newValue is System.Collections.Specialized.INotifyCollectionChanged newItems)
                newItems.CollectionChanged += page.Items_CollectionChanged;
            page.ResetTabs();
        }

        private void ResetTabs()
        {
            TabLayout.Children.Clear();
            if (Items != null)
                for (int i = 0; i < Items.Count; i++)
                    AddTab(i);
        }

        private void RemoveTab(int index)
        {
            try
            {
                TabLayout.Children.RemoveAt(index);
            }
            catch { }
        }

        private void AddTab(int index)
        {
            try
            {
                // The first position starts highlighted and the others gray. The button is
                // appended at the end whatever the index, which only sets its label and color, so
                // index 2 yields a gray button labelled "3".
                var backgroundColor = index == 0 ? Color.FromHex("2196F3") : Color.Gray;

                var newButton = new Button
                {
                    Text = (index + 1).ToString(),
                    BackgroundColor = backgroundColor,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };

                // The handler looks up the tab's current position when tapped, so removing an
                // earlier item does not make it select a stale position.
                newButton.Clicked += (sender, e) =>
                {
                    Button_Clicked(TabLayout.Children.IndexOf(newButton));
                };

                TabLayout.Children.Add(newButton);
            }
            catch { }
        }

        private void Button_Clicked(int index)
        {
            try
            {
                // Selections within 300 ms of the last accepted one are dropped: after an accepted
                // tap at 0 ms, one at 200 ms is ignored and one at 350 ms goes through.
                if ((DateTime.Now - lastTappedTime).TotalMilliseconds < 300)
                    return;

                for (int i = 0; i < TabLayout.Children.Count; i++)
                {
                    var color = Color.Gray;

                    if (i == index)
                        color = Color.FromHex("2196F3");

                    TabLayout.Children[i].BackgroundColor = color;
                }

                // The index is stored before the command runs so that the command sees the new
                // selection; the timestamp is taken only after both.
                CurrentIndex = index;
                TabPressedCommand?.Execute(null);
                lastTappedTime = DateTime.Now;

                // The scroll is started but not awaited. An index outside the strip fails here
                // after CurrentIndex and the command have already been updated, and the exception
                // is swallowed.
                TabScrollView.ScrollToAsync(TabLayout.Children[index], ScrollToPosition.Center, true);
            }
            catch { }
        }

        private void ColorItem(int index)
        {
            try
            {
                // Only the given tab is painted blue and the others keep their colors; an index
                // out of range is absorbed by the catch.
                TabLayout.Children[index].BackgroundColor = Color.FromHex("2196F3");
            }
            catch { }
        }

        #endregion
    }
}
