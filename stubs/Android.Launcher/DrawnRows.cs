// The handheld's screen shows a list by its rows as their template draws them: for each visible
// CollectionView or ListView of the page, its first rows are made from its ItemTemplate (a template
// selector picks one for the item), given the item as their binding context, as the platform does
// when it shows a row, and the screen print gives the texts that each row shows: its visible labels,
// buttons and entries in their order, an empty one as an empty cell, or a cell's text; a list
// without a template shows the item's text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;

namespace Android.Launcher
{
    static class DrawnRows
    {
        const int Rows = 10;

        /// <summary>"  rows of Lines (3):" and a line a drawn row, "    [0] A-01 | P1001 | ...".</summary>
        public static string Print(Page page)
        {
            var screen = new StringBuilder();
            foreach (var list in Launcher.VisibleDescendants(page).OfType<VisualElement>().Where(view => view is ItemsView || view is ListView))
            {
                var (source, template, property) = list is ListView listView
                    ? (listView.ItemsSource, listView.ItemTemplate, ListView.ItemsSourceProperty)
                    : (((ItemsView)list).ItemsSource, ((ItemsView)list).ItemTemplate, ItemsView.ItemsSourceProperty);
                var items = (source as IEnumerable)?.Cast<object>().ToList();
                if (items == null || items.Count == 0) continue;
                screen.AppendLine($"  rows of {Launcher.BindingPath(list, property) ?? list.StyleId ?? list.GetType().Name} ({items.Count}):");
                foreach (var (item, i) in items.Take(Rows).Select((item, i) => (item, i)))
                    screen.AppendLine($"    [{i}] {Row(template, item, list)}");
            }
            return screen.ToString();
        }

        /// <summary>The row's texts; a row that can't be drawn says why, as the app would crash on it.</summary>
        static string Row(DataTemplate template, object item, BindableObject list)
        {
            try
            {
                return string.Join(" | ", Texts(Draw(template, item, list)));
            }
            catch (Exception e)
            {
                return "error: " + e.Message;
            }
        }

        internal static object Draw(DataTemplate template, object item, BindableObject list)
        {
            if (template is DataTemplateSelector selector) template = selector.SelectTemplate(item, list);
            if (template == null) return item?.ToString();
            var row = template.CreateContent();
            if (row is BindableObject bindable) bindable.BindingContext = item;
            return row;
        }

        static IEnumerable<string> Texts(object row)
        {
            if (row is string text) return new[] { text };
            if (row is ViewCell cell) row = cell.View;
            if (row is TextCell textCell) return new[] { textCell.Text, textCell.Detail }.Where(shown => !string.IsNullOrEmpty(shown));
            return Launcher.VisibleDescendants(row as Element).Select(element => element switch
            {
                Label label => label.FormattedText?.ToString() ?? label.Text ?? "",
                Button button => button.Text ?? "",
                InputView input => input.Text ?? "",
                _ => null
            }).Where(shown => shown != null);
        }
    }
}
