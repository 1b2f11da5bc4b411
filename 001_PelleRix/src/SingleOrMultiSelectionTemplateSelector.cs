/*
 * Chooses the item template for a Xamarin.Forms list. MultiSelectionTemplate is used when the item
 * sits in a CollectionView whose SelectionMode is Multiple. SingleSelectionTemplate is used
 * otherwise, including for any container that is not a CollectionView.
 */
using Xamarin.Forms;

namespace PelleRix
{
    public class SingleOrMultiSelectionTemplateSelector : DataTemplateSelector
    {
        public DataTemplate SingleSelectionTemplate { get; set; }
        public DataTemplate MultiSelectionTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (container is CollectionView cv && cv.SelectionMode == SelectionMode.Multiple)
            {
                return MultiSelectionTemplate;
            }
            else
            {
                return SingleSelectionTemplate;
            }
        }
    }
}
