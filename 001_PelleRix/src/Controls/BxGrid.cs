using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace PelleRix.Controls
{
    /// <summary>
    /// Grid that appends a column for each client UI column in ExtraColumns. A header row gets the
    /// entry's "header" text (BxContentPage.AddColumn adds it to the ExtraColumnHeaders copies);
    /// a list row shows its own value of the entry's sourceField.
    /// </summary>
    public class BxGrid : Grid
    {
        public static readonly BindableProperty ExtraColumnsProperty =
            BindableProperty.Create("ExtraColumns", typeof(List<IDictionary<string, object>>), typeof(BxGrid), null,
                propertyChanged: (bindable, oldValue, newValue) => ((BxGrid)bindable).AddExtraColumns());
        public List<IDictionary<string, object>> ExtraColumns
        {
            get { return (List<IDictionary<string, object>>)GetValue(ExtraColumnsProperty); }
            set { SetValue(ExtraColumnsProperty, value); }
        }

        private readonly List<ColumnDefinition> extraColumnDefinitions = new List<ColumnDefinition>();
        private readonly List<View> extraCells = new List<View>();

        /// <summary>
        /// Replaces the columns added for an earlier list. A width is a share of the row, as the
        /// pages' own column widths are; without one the column takes the width of its text.
        /// </summary>
        private void AddExtraColumns()
        {
            extraCells.ForEach(cell => Children.Remove(cell));
            extraColumnDefinitions.ForEach(column => ColumnDefinitions.Remove(column));
            extraCells.Clear();
            extraColumnDefinitions.Clear();

            foreach (var column in ExtraColumns ?? new List<IDictionary<string, object>>())
            {
                var width = double.TryParse(Value(column, "width"), NumberStyles.Float, CultureInfo.InvariantCulture, out var share) && share > 0
                    ? new GridLength(share, GridUnitType.Star) : GridLength.Auto;
                var columnDefinition = new ColumnDefinition { Width = width };
                ColumnDefinitions.Add(columnDefinition);
                extraColumnDefinitions.Add(columnDefinition);

                Label cell;
                if (column.ContainsKey("header"))
                {
                    cell = new BxHeaderLabel { Text = Value(column, "header") };
                }
                else
                {
                    cell = new BxListLabel();
                    cell.SetBinding(Label.TextProperty, $"[{Value(column, "sourceField")?.Split('.').Last().ToLower()}]");
                }
                SetColumn(cell, ColumnDefinitions.Count - 1);
                Children.Add(cell);
                extraCells.Add(cell);
            }
        }

        /// <summary>
        /// The pages fill ExtraColumns after the grid has taken it, so the columns are built again
        /// when the list has grown by the time the grid is laid out.
        /// </summary>
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            if ((ExtraColumns?.Count ?? 0) != extraCells.Count)
            {
                AddExtraColumns();
            }
            base.LayoutChildren(x, y, width, height);
        }

        private static string Value(IDictionary<string, object> column, string key)
        {
            return column.FirstOrDefault(kvp => string.Equals(kvp.Key, key, StringComparison.OrdinalIgnoreCase)).Value?.ToString().Trim();
        }
    }
}
