/*
 * Managed peer for the Java ChunkOperationHolder class; it only wraps existing Java instances.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Chunk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='ChunkOperationHolder']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer/chunk/ChunkOperationHolder", DoNotGenerateAcw=true)]
	public class ChunkOperationHolder : global::Java.Lang.Object {
		/// <summary>
		/// Used by the runtime to wrap a Java reference it hands over.
		/// </summary>
		protected ChunkOperationHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
