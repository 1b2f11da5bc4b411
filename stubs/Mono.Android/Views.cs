// Stands in for the Android platform (Mono.Android): Android.Views. There is no screen: views hold
// their focus and focus listener, and no layout, touch or key reaches a view.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Views {
	public enum Keycode {
		Back = 4, VolumeDown = 25, Comma = 55, Period = 56, Enter = 66, F2 = 132, F4 = 134,
		NumpadComma = 159, NumpadEnter = 160,
	}

	public enum KeyEventActions { Down = 0, Up = 1 }

	[Flags]
	public enum GravityFlags { CenterVertical = 0x10 }

	public class KeyEvent : Java.Lang.Object {
		public KeyEvent (KeyEventActions action, Keycode code)
		{
			Action = action;
			KeyCode = code;
		}

		public KeyEventActions Action { get; }
		public Keycode KeyCode { get; }
	}

	public sealed class MotionEvent : Java.Lang.Object { }

	public class View : Java.Lang.Object {
		public View (Context context) { }

		public bool Focusable { get; set; } = true;
		public bool FocusableInTouchMode { get; set; } = true;
		public bool IsFocused { get; private set; }
		public IOnFocusChangeListener OnFocusChangeListener { get; set; }
		public IBinder WindowToken => null;
		public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver ();

		public event EventHandler<TouchEventArgs> Touch { add { } remove { } }
		public event EventHandler<GenericMotionEventArgs> GenericMotion { add { } remove { } }

		public bool RequestFocus () => SetFocused (true);
		public void ClearFocus () => SetFocused (false);

		bool SetFocused (bool focused)
		{
			if (IsFocused != focused) {
				IsFocused = focused;
				OnFocusChangeListener?.OnFocusChange (this, focused);
			}
			return focused;
		}

		public void SetOnKeyListener (IOnKeyListener listener) { }
		public virtual bool DispatchKeyEventPreIme (KeyEvent e) => false;

		public interface IOnKeyListener : IJavaObject {
			bool OnKey (View v, [GeneratedEnum] Keycode keyCode, KeyEvent e);
		}

		public interface IOnFocusChangeListener : IJavaObject {
			void OnFocusChange (View v, bool hasFocus);
		}

		public class TouchEventArgs : EventArgs {
			public MotionEvent Event { get; set; }
		}

		public class GenericMotionEventArgs : EventArgs {
			public MotionEvent Event { get; set; }
		}
	}

	public class Window : Java.Lang.Object {
		public View DecorView { get; } = new View (null);
		public View CurrentFocus => null;
	}

	// No layout passes and no focus moves happen here, so no listener is ever called.
	public sealed class ViewTreeObserver : Java.Lang.Object {
		public void AddOnGlobalLayoutListener (IOnGlobalLayoutListener listener) { }
		public void RemoveOnGlobalLayoutListener (IOnGlobalLayoutListener listener) { }
		public void AddOnGlobalFocusChangeListener (IOnGlobalFocusChangeListener listener) { }
		public void RemoveOnGlobalFocusChangeListener (IOnGlobalFocusChangeListener listener) { }

		public interface IOnGlobalLayoutListener : IJavaObject {
			void OnGlobalLayout ();
		}

		public interface IOnGlobalFocusChangeListener : IJavaObject {
			void OnGlobalFocusChanged (View oldFocus, View newFocus);
		}
	}

	public class GestureDetector : Java.Lang.Object {
		public GestureDetector (Context context, IOnGestureListener listener) { }

		public bool OnTouchEvent (MotionEvent e) => false;

		public interface IOnGestureListener : IJavaObject { }

		public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener {
			public virtual void OnLongPress (MotionEvent e) { }
			public virtual bool OnSingleTapUp (MotionEvent e) => false;
		}
	}
}

namespace Android.Views.InputMethods {
	[Flags]
	public enum ShowFlags { Forced = 2 }

	[Flags]
	public enum HideSoftInputFlags { NotAlways = 2 }

	public enum ImeAction { Search = 3, Done = 6 }

	// No text field is ever attached to an input method here.
	public sealed class InputMethodManager : Java.Lang.Object {
		public bool IsAcceptingText => false;
		public bool ShowSoftInput (View view, ShowFlags flags) => false;
		public void ToggleSoftInput (ShowFlags showFlags, HideSoftInputFlags hideFlags) { }
		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags) => false;
	}
}
