/*
 * Managed peer for the Java MediaChunk class; deriving from Chunk lets it be passed wherever a
 * Chunk is expected.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Chunk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='MediaChunk']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer/chunk/MediaChunk", DoNotGenerateAcw=true)]
	public class MediaChunk : global::Com.Google.Android.Exoplayer.Chunk.Chunk {
		/// <summary>
		/// Used by the runtime to wrap a Java reference.
		/// </summary>
		protected MediaChunk (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
