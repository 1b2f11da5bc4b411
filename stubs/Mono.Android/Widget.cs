// Stands in for the Android platform (Mono.Android): Android.Widget. Text views hold their text
// and selection and take Enter as their editor action; a toast is shown through
// Android.Host.AndroidHost.
using System;
using Android.Content;
using Android.Host;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget {
	public enum ToastLength { Short = 0 }

	public class Toast : Java.Lang.Object {
		readonly string text;

		Toast (string text) { this.text = text; }

		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (text);

		public void Show () => AndroidHost.ShowToast (text);
	}

	// A text field holds its text and selection; Enter gives its editor action listener the key.
	public class TextView : View {
		string text = "";
		bool selectAllOnFocus;
		IOnEditorActionListener editorActionListener;

		public TextView (Context context) : base (context) { }

		// Setting the text puts the cursor at its start.
		public string Text {
			get => text;
			set {
				text = value ?? "";
				SetSelection (0, 0);
				TextChanged?.Invoke (this, new Text.TextChangedEventArgs ());
			}
		}

		public int SelectionStart { get; private set; }
		public int SelectionEnd { get; private set; }
		public GravityFlags Gravity { get; set; }
		public bool ShowSoftInputOnFocus { get; set; } = true;

		public event EventHandler<Text.TextChangedEventArgs> TextChanged;

		public void SetSelectAllOnFocus (bool selectAllOnFocus) => this.selectAllOnFocus = selectAllOnFocus;
		public void SetOnEditorActionListener (IOnEditorActionListener listener) => editorActionListener = listener;

		public interface IOnEditorActionListener : IJavaObject {
			bool OnEditorAction (TextView v, [GeneratedEnum] ImeAction actionId, KeyEvent e);
		}

		public void SetSelection (int start, int stop)
		{
			SelectionStart = start;
			SelectionEnd = stop;
		}

		internal override void OnFocusChanged (bool gainFocus)
		{
			if (gainFocus && selectAllOnFocus)
				SetSelection (0, text.Length);
			base.OnFocusChanged (gainFocus);
		}

		// A single-line text field (each EditText here) takes Enter even when its listener leaves it,
		// so Enter never goes on to the activity.
		public override bool OnKeyDown ([GeneratedEnum] Keycode keyCode, KeyEvent e) =>
			keyCode == Keycode.Enter && (editorActionListener?.OnEditorAction (this, ImeAction.ImeNull, e) == true || this is EditText);
	}

	public class EditText : TextView {
		public EditText (Context context) : base (context) { }
	}

	public class Button : TextView {
		public Button () : base (null) { }
	}

	// A search field: its query is the text of the field it holds.
	public class SearchView : ViewGroup {
		readonly EditText queryText;

		public SearchView (Context context) : base (context)
		{
			queryText = new EditText (context);
			AddView (queryText);
			queryText.TextChanged += (sender, e) => QueryTextChange?.Invoke (this, new QueryTextChangeEventArgs (queryText.Text));
		}

		public string Query => queryText.Text;

		public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;

		public void SetQuery (string query, bool submit) => queryText.Text = query;

		public class QueryTextChangeEventArgs : EventArgs {
			public QueryTextChangeEventArgs (string newText) { NewText = newText; }

			public string NewText { get; }
		}
	}
}

namespace Android.Text {
	public class TextChangedEventArgs : EventArgs { }
}
