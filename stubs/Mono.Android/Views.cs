// Stands in for the Android platform (Mono.Android): Android.Views. There is no screen: a window
// holds a tree of views, the one focused among them and its view tree's listeners. A focus change
// runs the views' focus listeners and the tree's global focus listeners; a key goes to the focused
// view (its key listener, then the view); a touch goes to the view's touch handlers.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Views {
	public enum Keycode {
		Back = 4, VolumeDown = 25, Comma = 55, Period = 56, Enter = 66, F2 = 132, F4 = 134,
		NumpadComma = 159, NumpadEnter = 160,
	}

	public enum KeyEventActions { Down = 0, Up = 1 }

	public enum MotionEventActions { Down = 0, Up = 1 }

	public enum ViewStates { Visible = 0, Gone = 8 }

	[Flags]
	public enum GravityFlags { CenterVertical = 0x10 }

	public class KeyEvent : Java.Lang.Object {
		public KeyEvent (KeyEventActions action, Keycode code)
		{
			Action = action;
			KeyCode = code;
		}

		internal bool tracking;

		public KeyEventActions Action { get; }
		public Keycode KeyCode { get; }
		public bool IsTracking => tracking;

		public void StartTracking () => tracking = true;
	}

	public sealed class MotionEvent : Java.Lang.Object {
		MotionEvent (MotionEventActions action) { Action = action; }

		public MotionEventActions Action { get; }

		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent (action);
	}

	public class View : Java.Lang.Object {
		readonly ViewTreeObserver observer = new ViewTreeObserver ();
		IOnKeyListener onKeyListener;
		internal ViewGroup parent;
		internal Window window;

		public View (Context context) { Context = context; }

		public Context Context { get; }
		public bool Focusable { get; set; } = true;
		public bool FocusableInTouchMode { get; set; } = true;
		public bool Enabled { get; set; } = true;
		public virtual ViewStates Visibility => ViewStates.Visible;
		public bool IsFocused { get; private set; }
		public virtual bool HasFocus => IsFocused;
		public IOnFocusChangeListener OnFocusChangeListener { get; set; }
		public IBinder WindowToken => null;

		/// <summary>Visible, as all its parents are, in a window.</summary>
		public bool IsShown => Visibility == ViewStates.Visible && (parent?.IsShown ?? window != null);

		// The tree's observer is its root's: the window's for a view in a window.
		public ViewTreeObserver ViewTreeObserver => Root.observer;

		View Root => parent?.Root ?? this;
		internal Window Window => Root.window;

		public event EventHandler<TouchEventArgs> Touch;
		// Mouse and joystick motion: a handheld's finger makes none.
		public event EventHandler<GenericMotionEventArgs> GenericMotion { add { } remove { } }

		/// <summary>
		/// A view takes focus when it is focusable, enabled and shown: the focused view loses it, the
		/// tree's global focus listeners run, then the view's own focus listener.
		/// </summary>
		public bool RequestFocus ()
		{
			var window = Window;
			if (window == null || !Focusable || !Enabled || !IsShown)
				return false;
			if (IsFocused)
				return true;
			var oldFocus = window.focus;
			oldFocus?.SetFocused (false);
			window.focus = this;
			IsFocused = true;
			ViewTreeObserver.DispatchOnGlobalFocusChanged (oldFocus, this);
			OnFocusChanged (true);
			return true;
		}

		public void ClearFocus ()
		{
			if (!IsFocused)
				return;
			SetFocused (false);
			ViewTreeObserver.DispatchOnGlobalFocusChanged (this, null);
		}

		void SetFocused (bool focused)
		{
			if (!focused && Window?.focus == this)
				Window.focus = null;
			IsFocused = focused;
			OnFocusChanged (focused);
		}

		internal virtual void OnFocusChanged (bool gainFocus) => OnFocusChangeListener?.OnFocusChange (this, gainFocus);

		public void SetOnKeyListener (IOnKeyListener listener) => onKeyListener = listener;

		// A key before the input method: it passes down the focused views.
		public virtual bool DispatchKeyEventPreIme (KeyEvent e) => false;

		// A key after the input method: the focused view's key listener, then the view itself.
		public virtual bool DispatchKeyEvent (KeyEvent e) =>
			(Enabled && onKeyListener != null && onKeyListener.OnKey (this, e.KeyCode, e)) ||
			(e.Action == KeyEventActions.Down && OnKeyDown (e.KeyCode, e));

		public virtual bool OnKeyDown ([GeneratedEnum] Keycode keyCode, KeyEvent e) => false;

		/// <summary>A finger's touch: the view's touch handlers take it.</summary>
		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			var touch = Touch;
			if (touch == null || !Enabled)
				return false;
			var args = new TouchEventArgs (true, e);
			touch (this, args);
			return args.Handled;
		}

		public interface IOnKeyListener : IJavaObject {
			bool OnKey (View v, [GeneratedEnum] Keycode keyCode, KeyEvent e);
		}

		public interface IOnFocusChangeListener : IJavaObject {
			void OnFocusChange (View v, bool hasFocus);
		}

		public class TouchEventArgs : EventArgs {
			public TouchEventArgs (bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		public class GenericMotionEventArgs : EventArgs {
			public MotionEvent Event { get; set; }
		}
	}

	public class ViewGroup : View {
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }

		public int ChildCount => children.Count;
		public View FocusedChild => children.FirstOrDefault (child => child.HasFocus);
		public override bool HasFocus => IsFocused || FocusedChild != null;

		public View GetChildAt (int index) => children [index];

		public void AddView (View child)
		{
			child.parent = this;
			children.Add (child);
		}

		// A view that goes takes its focus with it.
		public void RemoveView (View child)
		{
			if (child.HasFocus)
				Window?.focus?.ClearFocus ();
			children.Remove (child);
			child.parent = null;
		}

		public override bool DispatchKeyEventPreIme (KeyEvent e) =>
			IsFocused ? base.DispatchKeyEventPreIme (e) : FocusedChild?.DispatchKeyEventPreIme (e) ?? false;

		public override bool DispatchKeyEvent (KeyEvent e) =>
			IsFocused ? base.DispatchKeyEvent (e) : FocusedChild?.DispatchKeyEvent (e) ?? false;
	}

	// An activity's window: its decor view holds the content view.
	public class Window : Java.Lang.Object {
		readonly ViewGroup decorView = new ViewGroup (null);
		internal View focus;

		public Window () { decorView.window = this; }

		public View DecorView => decorView;
		public View CurrentFocus => focus;

		public void SetContentView (View view) => decorView.AddView (view);

		public bool SuperDispatchKeyEvent (KeyEvent e) => decorView.DispatchKeyEvent (e);
	}

	public sealed class ViewTreeObserver : Java.Lang.Object {
		readonly List<IOnGlobalLayoutListener> layoutListeners = new List<IOnGlobalLayoutListener> ();
		readonly List<IOnGlobalFocusChangeListener> focusListeners = new List<IOnGlobalFocusChangeListener> ();

		public void AddOnGlobalLayoutListener (IOnGlobalLayoutListener listener) => layoutListeners.Add (listener);
		public void RemoveOnGlobalLayoutListener (IOnGlobalLayoutListener listener) => layoutListeners.Remove (listener);
		public void AddOnGlobalFocusChangeListener (IOnGlobalFocusChangeListener listener) => focusListeners.Add (listener);
		public void RemoveOnGlobalFocusChangeListener (IOnGlobalFocusChangeListener listener) => focusListeners.Remove (listener);

		// A layout pass of the tree has ended.
		public void DispatchOnGlobalLayout ()
		{
			foreach (var listener in layoutListeners.ToList ())
				listener.OnGlobalLayout ();
		}

		internal void DispatchOnGlobalFocusChanged (View oldFocus, View newFocus)
		{
			foreach (var listener in focusListeners.ToList ())
				listener.OnGlobalFocusChanged (oldFocus, newFocus);
		}

		public interface IOnGlobalLayoutListener : IJavaObject {
			void OnGlobalLayout ();
		}

		public interface IOnGlobalFocusChangeListener : IJavaObject {
			void OnGlobalFocusChanged (View oldFocus, View newFocus);
		}
	}

	// Tells a tap from a long press: a touch still down after the long-press timeout is a long
	// press, one lifted before it a tap.
	public class GestureDetector : Java.Lang.Object {
		const int LongPressTimeout = 500;
		readonly IOnGestureListener listener;
		readonly Handler handler = new Handler (Looper.MainLooper);
		// Counts the touches down and up: a long press is due only while its own touch is down.
		int press;
		bool longPressed;

		public GestureDetector (Context context, IOnGestureListener listener) { this.listener = listener; }

		public bool OnTouchEvent (MotionEvent e)
		{
			switch (e?.Action) {
			case MotionEventActions.Down:
				int thisPress = ++press;
				longPressed = false;
				handler.PostDelayed (() => {
					if (press == thisPress) {
						longPressed = true;
						listener.OnLongPress (e);
					}
				}, LongPressTimeout);
				return true;
			case MotionEventActions.Up:
				press++;
				return !longPressed && listener.OnSingleTapUp (e);
			default:
				return false;
			}
		}

		public interface IOnGestureListener : IJavaObject {
			void OnLongPress (MotionEvent e);
			bool OnSingleTapUp (MotionEvent e);
		}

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

	public enum ImeAction { ImeNull = 0, Search = 3, Done = 6 }

	// The input method takes text while a text field of the activity in front has focus; there is
	// no soft keyboard to show or hide.
	public sealed class InputMethodManager : Java.Lang.Object {
		public bool IsAcceptingText => Host.AndroidHost.Current?.CurrentFocus is Widget.EditText;
		public bool ShowSoftInput (View view, ShowFlags flags) => false;
		public void ToggleSoftInput (ShowFlags showFlags, HideSoftInputFlags hideFlags) { }
		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags) => false;
	}
}
