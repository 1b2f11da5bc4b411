// Stand-in for Xamarin.Forms.Platform.Android's Platform: it shows the app's MainPage in its
// activity. For each element of the page shown it creates the renderer exported for it, once, as
// Forms does, and adds the renderer's view to the activity's content view; when another page is
// shown, the views of the last one are taken out (a focused view loses its focus). A page is laid
// out when it is shown, gains or loses elements, or one of them is shown or hidden: then a focused
// view that is no longer shown loses its focus and the view tree's global layout listeners run.
using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Views;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class Platform
    {
        static readonly BindableProperty RendererProperty =
            BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null);

        readonly Activity activity;
        readonly ViewGroup content;
        Page page;
        bool layoutRequested;

        internal Platform(Activity activity)
        {
            this.activity = activity;
            content = new ViewGroup(activity);
            activity.SetContentView(content);
        }

        public static IVisualElementRenderer GetRenderer(VisualElement element) =>
            (IVisualElementRenderer)element.GetValue(RendererProperty);

        internal void SetPage(Page newPage)
        {
            if (page != null)
            {
                page.DescendantAdded -= OnDescendantAdded;
                page.DescendantRemoved -= OnDescendantRemoved;
                Walk(page, Remove);
            }
            page = newPage;
            if (page == null) return;
            page.DescendantAdded += OnDescendantAdded;
            page.DescendantRemoved += OnDescendantRemoved;
            Walk(page, Add);
            RequestLayout();
        }

        static void Walk(Element element, System.Action<Element> action)
        {
            action(element);
            foreach (var child in ((IElementController)element).LogicalChildren) Walk(child, action);
        }

        void OnDescendantAdded(object sender, ElementEventArgs e)
        {
            Add(e.Element);
            RequestLayout();
        }

        void OnDescendantRemoved(object sender, ElementEventArgs e)
        {
            Remove(e.Element);
            RequestLayout();
        }

        void Add(Element element)
        {
            if (!(element is VisualElement visualElement)) return;
            visualElement.PropertyChanged += OnPropertyChanged;
            var renderer = GetRenderer(visualElement);
            if (renderer == null)
            {
                // The renderer exported for the element's type, handed the element.
                renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(visualElement, activity);
                if (renderer == null) return;
                renderer.SetElement(visualElement);
                visualElement.SetValue(RendererProperty, renderer);
            }
            content.AddView(renderer.View);
        }

        void Remove(Element element)
        {
            if (!(element is VisualElement visualElement)) return;
            visualElement.PropertyChanged -= OnPropertyChanged;
            var renderer = GetRenderer(visualElement);
            if (renderer != null) content.RemoveView(renderer.View);
        }

        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.IsVisibleProperty.PropertyName) RequestLayout();
        }

        void RequestLayout()
        {
            if (layoutRequested) return;
            layoutRequested = true;
            new Handler(Looper.MainLooper).Post(() =>
            {
                layoutRequested = false;
                var focus = activity.Window.CurrentFocus;
                if (focus != null && !focus.IsShown) focus.ClearFocus();
                content.ViewTreeObserver.DispatchOnGlobalLayout();
            });
        }
    }
}
