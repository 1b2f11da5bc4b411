// Stand-in for Xamarin.Forms.Platform.Android's renderers: a renderer is the native view of a Forms
// element. The platform (Platform.cs) creates the renderer exported for an element and hands it the
// element through SetElement and OnElementChanged. The bases make the native control (an EditText
// for an entry, a SearchView for a search bar; a frame is its own view) and keep it in step with
// the element: text both ways, enabled state, visibility and the element's focus requests. The
// control's focus sets the element's IsFocused. Nothing is drawn.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Views;
using Android.Widget;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable
    {
        AView View { get; }

        void SetElement(VisualElement element);
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public abstract class VisualElementRenderer<TElement> : ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context) { }

        public TElement Element { get; private set; }

        AView IVisualElementRenderer.View => this;

        /// <summary>Shown while its element and the element's parents are visible.</summary>
        public override ViewStates Visibility
        {
            get
            {
                for (Element element = Element; element != null; element = element.Parent)
                {
                    if (element is VisualElement { IsVisible: false }) return ViewStates.Gone;
                }
                return ViewStates.Visible;
            }
        }

        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            if (oldElement != null) oldElement.PropertyChanged -= OnElementPropertyChanged;
            Element = (TElement)element;
            if (Element != null) Element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) { }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>, AView.IOnFocusChangeListener
        where TView : Xamarin.Forms.View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context) { }

        public TNativeView Control { get; private set; }

        protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            base.OnElementChanged(e);
            if (e.OldElement != null) e.OldElement.FocusChangeRequested -= OnFocusChangeRequested;
            if (e.NewElement != null) e.NewElement.FocusChangeRequested += OnFocusChangeRequested;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == VisualElement.IsEnabledProperty.PropertyName && Control != null) Control.Enabled = Element.IsEnabled;
        }

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
            Control.Enabled = Element.IsEnabled;
            Control.OnFocusChangeListener = this;
            AddView(control);
        }

        void AView.IOnFocusChangeListener.OnFocusChange(AView v, bool hasFocus) =>
            ((IElementController)Element).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, hasFocus);

        /// <summary>
        /// Focus is asked for on the main Looper, after the focus work of the moment (a field that
        /// another one's completion clears) is done.
        /// </summary>
        void OnFocusChangeRequested(object sender, VisualElement.FocusRequestArgs e)
        {
            e.Result = true;
            if (e.Focus)
                Device.BeginInvokeOnMainThread(() => Control?.RequestFocus());
            else
                Control?.ClearFocus();
        }
    }

    public class EntryRenderer : ViewRenderer<Entry, EditText>
    {
        public EntryRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (e.OldElement == null)
            {
                // A plain EditText; Forms uses its own EditText subclass.
                SetNativeControl(new EditText(Context));
                Control.TextChanged += (sender, args) =>
                {
                    if (Element != null && (Element.Text ?? "") != Control.Text)
                        ((IElementController)Element).SetValueFromRenderer(Entry.TextProperty, Control.Text);
                };
            }
            UpdateText();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Entry.TextProperty.PropertyName) UpdateText();
        }

        void UpdateText()
        {
            if (Control.Text != (Element.Text ?? "")) Control.Text = Element.Text;
        }
    }

    public class SearchBarRenderer : ViewRenderer<SearchBar, SearchView>
    {
        public SearchBarRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<SearchBar> e)
        {
            base.OnElementChanged(e);
            if (e.OldElement == null)
            {
                SetNativeControl(new SearchView(Context));
                Control.QueryTextChange += (sender, args) =>
                {
                    if (Element != null && (Element.Text ?? "") != args.NewText)
                        ((IElementController)Element).SetValueFromRenderer(SearchBar.TextProperty, args.NewText);
                };
            }
            UpdateText();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == SearchBar.TextProperty.PropertyName) UpdateText();
        }

        void UpdateText()
        {
            if (Control.Query != (Element.Text ?? "")) Control.SetQuery(Element.Text, false);
        }
    }

    /// <summary>
    /// Draws no border, shadow or background, unlike the Forms renderer.
    /// </summary>
    public class FrameRenderer : VisualElementRenderer<Frame>
    {
        public FrameRenderer(Context context) : base(context) { }
    }
}
