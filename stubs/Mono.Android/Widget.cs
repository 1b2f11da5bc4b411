// Stands in for the Android platform (Mono.Android): Android.Widget. Text views hold their text
// and selection; a toast is shown through Android.Host.AndroidHost.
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

	public class TextView : View {
		public TextView (Context context) : base (context) { }

		public string Text { get; set; } = "";
		public int SelectionStart { get; private set; }
		public int SelectionEnd { get; private set; }
		public GravityFlags Gravity { get; set; }
		public bool ShowSoftInputOnFocus { get; set; } = true;

		public void SetSelectAllOnFocus (bool selectAllOnFocus) { }
		public void SetOnEditorActionListener (IOnEditorActionListener listener) { }

		public interface IOnEditorActionListener : IJavaObject {
			bool OnEditorAction (TextView v, [GeneratedEnum] ImeAction actionId, KeyEvent e);
		}

		public void SetSelection (int start, int stop)
		{
			SelectionStart = start;
			SelectionEnd = stop;
		}
	}

	public class EditText : TextView {
		public EditText (Context context) : base (context) { }
	}

	public class Button : TextView {
		public Button () : base (null) { }
	}

	public class SearchView : View {
		public SearchView (Context context) : base (context) { }
	}
}
