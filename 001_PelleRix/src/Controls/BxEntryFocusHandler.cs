using Xamarin.Forms;

namespace PelleRix.Controls
{
    /// <summary>
    /// Moves focus along the FocusIndex order of the entries on a page when one is completed.
    /// </summary>
    public static class BxEntryFocusHandler
    {
        /// <summary>
        /// Asks focus for the shown, enabled BxEntry of the same page with the next higher
        /// FocusIndex. When there is none, the entry's LastEntryCompletedAction runs. An entry
        /// outside the focus order (FocusIndex 0) moves nothing.
        /// </summary>
        public static void FocusNext(BxEntry entry)
        {
            if (entry == null || entry.FocusIndex <= 0)
            {
                return;
            }

            Element page = entry;
            while (page.Parent != null && !(page is Page))
            {
                page = page.Parent;
            }

            var next = FindNext(page, entry.FocusIndex);
            if (next != null)
            {
                next.SetFocus = true;
            }
            else
            {
                entry.LastEntryCompletedAction?.Invoke();
            }
        }

        /// <summary>
        /// Hidden layouts are skipped with all they hold, since nothing in them can take focus.
        /// </summary>
        private static BxEntry FindNext(Element element, int focusIndex)
        {
            BxEntry next = null;
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                if (child is VisualElement visualElement && !visualElement.IsVisible)
                {
                    continue;
                }
                var entry = child as BxEntry;
                var candidate = entry == null ? FindNext(child, focusIndex)
                    : entry.IsEnabled && entry.FocusIndex > focusIndex ? entry : null;
                if (candidate != null && (next == null || candidate.FocusIndex < next.FocusIndex))
                {
                    next = candidate;
                }
            }
            return next;
        }
    }
}
