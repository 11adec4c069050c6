// Stand-in of the Xamarin.Android host (Mono.Android): the few Android framework peers the bindings 001
// and 002 name, types only (plus TextPaint's constructor for callers). None of Android's behaviour is here.
using System;
using Android.Runtime;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.Graphics
{
	public class Canvas : Java.Lang.Object
	{
		protected Canvas (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class Paint : Java.Lang.Object
	{
		/// <summary>
		/// Creates no Java object in this stub; in Mono.Android this constructor creates a new
		/// android.graphics.Paint in the JVM and keeps its handle.
		/// </summary>
		public Paint ()
		{
		}

		protected Paint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public class FontMetricsInt : Java.Lang.Object
		{
			protected FontMetricsInt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}

	public class Typeface : Java.Lang.Object
	{
		protected Typeface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.Text
{
	[Register ("android/text/TextPaint", DoNotGenerateAcw=true)]
	public class TextPaint : Android.Graphics.Paint
	{
		/// <summary>
		/// This stub creates no Java TextPaint either, unlike Mono.Android, where the constructor
		/// creates one in the JVM.
		/// </summary>
		public TextPaint ()
		{
		}

		protected TextPaint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public interface ISpanned : Java.Lang.ICharSequence
	{
	}

	public abstract class Layout : Java.Lang.Object
	{
		protected Layout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public sealed class Alignment : Java.Lang.Enum
		{
			internal Alignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}

namespace Android.Text.Style
{
	public abstract class CharacterStyle : Java.Lang.Object
	{
		protected CharacterStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public abstract void UpdateDrawState (TextPaint tp);
	}

	public interface IAlignmentSpan : IJavaObject
	{
		Layout.Alignment Alignment { get; }
	}

	public interface ILeadingMarginSpan : IJavaObject
	{
	}
}

namespace Android.OS
{
	public class Looper : Java.Lang.Object
	{
		protected Looper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.Media
{
	public class MediaCrypto : Java.Lang.Object
	{
		protected MediaCrypto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class MediaDrm : Java.Lang.Object
	{
		protected MediaDrm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public class KeyRequest : Java.Lang.Object
		{
			protected KeyRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		public class ProvisionRequest : Java.Lang.Object
		{
			protected ProvisionRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
