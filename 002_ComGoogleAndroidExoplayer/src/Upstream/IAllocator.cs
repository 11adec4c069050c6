using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Upstream
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer.upstream']/interface[@name='Allocator']"
	[Register ("com/google/android/exoplayer/upstream/Allocator", "", "Com.Google.Android.Exoplayer.Upstream.IAllocatorInvoker")]
	public interface IAllocator : IJavaObject, IDisposable
	{
	}
}
