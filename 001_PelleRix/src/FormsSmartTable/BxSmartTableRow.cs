/*
 * Vertical StackLayout with zero spacing that carries a selection flag, a Rows collection and
 * callbacks. The callbacks cover select, double select, deselect and sort changes, in both Action
 * and Task-returning Func forms. This class itself only sets orientation and spacing and invokes
 * none of the callbacks.
 */
using PelleRix.Controls;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FormsSmartTable
{
    public class BxSmartTableRow : StackLayout
    {
        public bool IsSelected { get; set; }

        public Action<SmartTableRow> OnSelect { get; set; }
        public Action<SmartTableRow> OnDoubleSelect { get; set; }
        public Action<SmartTableRow> OnDeselect { get; set; }
        public Action<SmartTableColumn> OnSortChanged { get; set; }
        public Func<SmartTableRow, Task> OnSelectAsync { get; set; }
        public Func<SmartTableRow, Task> OnDoubleSelectAsync { get; set; }
        public Func<SmartTableRow, Task> OnDeselectAsync { get; set; }

        public ObservableRangeCollection<SmartTableRow> Rows { get; set; }

        public BxSmartTableRow()
        {
            this.Orientation = StackOrientation.Vertical;
            this.Spacing = 0;
        }
    }
}
