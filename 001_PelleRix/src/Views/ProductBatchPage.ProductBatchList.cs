/*
 * Exposes a bindable list of product batches and copies each newly assigned list into the page's
 * collection view; when the binding context changes, a matching view model is handed a reference
 * to this page.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;
using PelleRix.ViewModels;
using Prism.Navigation;
using Xamarin.Forms.Xaml;
using PelleRix.Controls;

namespace PelleRix.Views
{
    public partial class ProductBatchPage : BxContentPage
    {
        /// <summary>
        /// The property defaults to null; assigning a different collection calls
        /// OnProductBatchListChanged with the old and new values.
        /// </summary>
        public static readonly BindableProperty ProductBatchListProperty = BindableProperty.Create(nameof(ProductBatchList),
            typeof(ObservableCollection<ProductBatch>),
            typeof(ProductBatchPage),
            null,
            propertyChanged: (b, o, n) => ((ProductBatchPage)b).OnProductBatchListChanged((ObservableCollection<ProductBatch>)o, (ObservableCollection<ProductBatch>)n));

        public void ReinitializeView()
        {
            InitializeComponent();
        }

        public ObservableCollection<ProductBatch> ProductBatchList
        {
            get => (ObservableCollection<ProductBatch>)GetValue(ProductBatchListProperty);
            set => SetValue(ProductBatchListProperty, value);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Any other binding context type is ignored and receives no page reference.
            if (BindingContext is ProductBatchPageViewModel vm)
            {
                vm.SetView(this);
            }
        }

        protected virtual void OnProductBatchListChanged(ObservableCollection<ProductBatch> oldL, ObservableCollection<ProductBatch> newL)
        {
            // Only replacing the whole collection reaches this handler; adding or removing items
            // in the same collection does not.
            ProductBatchCollectionView.ItemsSource = newL;
        }
    }
}
