namespace Com.Google.Android.Exoplayer
{
    [global::Android.Runtime.Register("com/google/android/exoplayer/MediaClock", "", "Com.Google.Android.Exoplayer.IMediaClockInvoker")]
    public interface IMediaClock : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        /// <summary>
        /// Java's getPositionUs() is exposed as a get-only property. "()J" returns a Java long.
        /// </summary>
        long PositionUs {
            [global::Android.Runtime.Register("getPositionUs", "()J", "GetGetPositionUsHandler:Com.Google.Android.Exoplayer.IMediaClockInvoker, ExoPlayerBinding")]
            get;
        }
    }
}
