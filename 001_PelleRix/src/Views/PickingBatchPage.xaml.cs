using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickingBatchPage : BxContentPage
    {
        public PickingBatchPage()
        {
            InitializeComponent();
            PickingBatchCollectionView.ItemTemplate = new DataTemplate(LoadDataTemplate);
            this.MainGrid = GridMain;
        }
    }
}
