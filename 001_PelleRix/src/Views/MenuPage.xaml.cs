/*
 * Shows a menu of BxMenuItem controls built from a bound collection of dictionaries, and passes
 * each item's routine string to a bound action when it is clicked. The collection-change handler
 * keeps MenuItemsLayout's children in step with MenuItems by position, so child index and item
 * index stay aligned. The page also swallows the back button.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

using PelleRix.Controls;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuPage : ContentPage {
        /// <summary>
        /// Called with the clicked item's "routine" value.
        /// </summary>
        public static readonly BindableProperty MenuItemClickedActionProperty = BindableProperty.Create("MenuItemClickedAction", typeof(Action<string>), typeof(MenuPage), default(Action<string>), BindingMode.TwoWay);
        public Action<string> MenuItemClickedAction {
            get {
                return (Action<string>)GetValue(MenuItemClickedActionProperty);
            }
            set {
                SetValue(MenuItemClickedActionProperty, value);
            }
        }

        /// <summary>
        /// Each dictionary describes one entry through the keys icon, iconcolor, text, enabled and
        /// routine, all read case-insensitively.
        /// </summary>
        public static readonly BindableProperty MenuItemsProperty = BindableProperty.Create("MenuItems", typeof(ObservableCollection<ObservableDictionary<string, object>>), typeof(MenuPage), default(ObservableCollection<ObservableDictionary<string, object>>), BindingMode.TwoWay);
        public ObservableCollection<ObservableDictionary<string, object>> MenuItems {
            get {
                return (ObservableCollection<ObservableDictionary<string, object>>)GetValue(MenuItemsProperty);
            }
            set {
                SetValue(MenuItemsProperty, value);
            }
        }

        public MenuPage() {
            InitializeComponent();

            // The binding source is whatever BindingContext holds at construction time.
            SetBinding(MenuItemClickedActionProperty, new Binding(nameof(MenuItemClickedAction), BindingMode.TwoWay, source: BindingContext));
            SetBinding(MenuItemsProperty, new Binding(nameof(MenuItems), BindingMode.TwoWay, source: BindingContext));

            // Only changes raised after this subscription produce controls.
            MenuItems.CollectionChanged += MenuItems_CollectionChanged;
        }

        /// <summary>
        /// Reset clears every control. For any other action, one child is removed at the old start
        /// index and then one is added at the new start index, so a Replace swaps the child at the
        /// same position.
        /// </summary>
        private void MenuItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            try {
                if (e.Action == NotifyCollectionChangedAction.Reset) {
                    MenuItemsLayout.Children.Clear();
                    return;
                }

                if (e.OldItems != null) {
                    RemoveItem(e.OldStartingIndex);
                }

                if (e.NewItems != null) {
                    AddItem(e.NewStartingIndex);
                }
            } catch {
            }
        }

        void RemoveItem(int index) {
            try {
                MenuItemsLayout.Children.RemoveAt(index);
            } catch {
            }
        }

        /// <summary>
        /// The item is read back from MenuItems at the given index, so the collection must already
        /// contain it. A blank icon falls back to "far-times-circle" and a blank icon colour to
        /// 212121. If any step throws, nothing is added to the layout.
        /// </summary>
        void AddItem(int index) {
            ObservableDictionary<string, object> item;

            try {
                item = MenuItems[index];
                BxMenuItem menuItem = new BxMenuItem() {
                    Icon = String.IsNullOrWhiteSpace(item.Get("icon", caseInsensitiveKey: true)) ? "far-times-circle" : item.Get("icon", caseInsensitiveKey: true),
                    IconColor = String.IsNullOrWhiteSpace(item.Get("iconcolor", caseInsensitiveKey: true)) ? Color.FromHex("212121") : Color.FromHex(item.Get("iconcolor", caseInsensitiveKey: true)),
                    TextColor = Color.FromHex("212121"),
                    Text = item.Get("text", caseInsensitiveKey: true),
                    IsVisible = item.Get<Boolean>("enabled", caseInsensitiveKey: true),
                    ClickedAction = () => {
                        // The routine is looked up at click time, so later edits to the dictionary
                        // take effect.
                        MenuItemClicked(item.Get("routine", caseInsensitiveKey: true));
                    }
                };

                MenuItemsLayout.Children.Add(menuItem);
            } catch {
            }
        }

        void MenuItemClicked(string routine) {
            try {
                // When no action is bound, the click does nothing.
                MenuItemClickedAction?.Invoke(routine);
            } catch {
            }
        }

        /// <summary>
        /// Returning true marks the back press as handled, so the page stays open.
        /// </summary>
        protected override Boolean OnBackButtonPressed() {
            return true;
        }
    }
}
