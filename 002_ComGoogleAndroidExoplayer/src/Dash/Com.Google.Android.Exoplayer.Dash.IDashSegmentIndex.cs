namespace Com.Google.Android.Exoplayer.Dash
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer.dash']/interface[@name='DashSegmentIndex']"
    [global::Android.Runtime.Register("com/google/android/exoplayer/dash/DashSegmentIndex", "", "Com.Google.Android.Exoplayer.Dash.IDashSegmentIndexInvoker")]
    public interface IDashSegmentIndex : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        /// <summary>
        /// Segment numbers are int throughout this interface, while times and durations are long.
        /// </summary>
        int FirstSegmentNum {
            [global::Android.Runtime.Register("getFirstSegmentNum", "()I", "GetGetFirstSegmentNumHandler:Com.Google.Android.Exoplayer.Dash.IDashSegmentIndexInvoker, ExoPlayerBinding")]
            get;
        }

        /// <summary>
        /// "()Z" returns a Java boolean, exposed as a read-only property.
        /// </summary>
        bool IsExplicit {
            [global::Android.Runtime.Register("isExplicit", "()Z", "GetIsExplicitHandler:Com.Google.Android.Exoplayer.Dash.IDashSegmentIndexInvoker, ExoPlayerBinding")]
            get;
        }

        int LastSegmentNum {
            [global::Android.Runtime.Register("getLastSegmentNum", "()I", "GetGetLastSegmentNumHandler:Com.Google.Android.Exoplayer.Dash.IDashSegmentIndexInvoker, ExoPlayerBinding")]
            get;
        }

        /// <summary>
        /// This takes an int segment number and returns a long.
        /// </summary>
        [global::Android.Runtime.Register("getDurationUs", "(I)J", "GetGetDurationUs_IHandler:Com.Google.Android.Exoplayer.Dash.IDashSegmentIndexInvoker, ExoPlayerBinding")]
        long GetDurationUs(int p0);

        /// <summary>
        /// This takes a long and returns an int segment number, the reverse of GetTimeUs's
        /// parameter and result types.
        /// </summary>
        [global::Android.Runtime.Register("getSegmentNum", "(J)I", "GetGetSegmentNum_JHandler:Com.Google.Android.Exoplayer.Dash.IDashSegmentIndexInvoker, ExoPlayerBinding")]
        int GetSegmentNum(long p0);

        /// <summary>
        /// The result is a RangedUri, not a string or System.Uri.
        /// </summary>
        [global::Android.Runtime.Register("getSegmentUrl", "(I)Lcom/google/android/exoplayer/dash/mpd/RangedUri;", "GetGetSegmentUrl_IHandler:Com.Google.Android.Exoplayer.Dash.IDashSegmentIndexInvoker, ExoPlayerBinding")]
        global::Com.Google.Android.Exoplayer.Dash.Mpd.RangedUri GetSegmentUrl(int p0);

        [global::Android.Runtime.Register("getTimeUs", "(I)J", "GetGetTimeUs_IHandler:Com.Google.Android.Exoplayer.Dash.IDashSegmentIndexInvoker, ExoPlayerBinding")]
        long GetTimeUs(int p0);
    }
}
