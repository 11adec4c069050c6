namespace Com.Google.Android.Exoplayer
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer']/interface[@name='SampleSource.SampleSourceReader']"
    [global::Android.Runtime.Register("com/google/android/exoplayer/SampleSource$SampleSourceReader", "", "Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker")]
    public interface ISampleSourceSampleSourceReader : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        /// <summary>
        /// "()J" returns a Java long. TrackCount and the track indexes taken by the methods below
        /// are int.
        /// </summary>
        long BufferedPositionUs {
            [global::Android.Runtime.Register("getBufferedPositionUs", "()J", "GetGetBufferedPositionUsHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
            get;
        }

        int TrackCount {
            [global::Android.Runtime.Register("getTrackCount", "()I", "GetGetTrackCountHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
            get;
        }

        /// <summary>
        /// "(IJ)Z" takes an int track index, then a long. Enable has the same parameters but
        /// returns nothing.
        /// </summary>
        [global::Android.Runtime.Register("continueBuffering", "(IJ)Z", "GetContinueBuffering_IJHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        bool ContinueBuffering(int p0, long p1);

        [global::Android.Runtime.Register("disable", "(I)V", "GetDisable_IHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        void Disable(int p0);

        [global::Android.Runtime.Register("enable", "(IJ)V", "GetEnable_IJHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        void Enable(int p0, long p1);

        /// <summary>
        /// The int index here is the same kind of track index that Enable, Disable and ReadData
        /// take.
        /// </summary>
        [global::Android.Runtime.Register("getTrackInfo", "(I)Lcom/google/android/exoplayer/TrackInfo;", "GetGetTrackInfo_IHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        global::Com.Google.Android.Exoplayer.TrackInfo GetTrackInfo(int p0);

        [global::Android.Runtime.Register("maybeThrowError", "()V", "GetMaybeThrowErrorHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        void MaybeThrowError();

        /// <summary>
        /// This takes a long and returns a bool. It is a different method from IExoPlayer.Prepare,
        /// which takes renderers and returns void.
        /// </summary>
        [global::Android.Runtime.Register("prepare", "(J)Z", "GetPrepare_JHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        bool Prepare(long p0);

        /// <summary>
        /// The five parameters must stay in the order of the JNI signature: int, long,
        /// MediaFormatHolder, SampleHolder, bool. The holders are Java object references, so
        /// whatever the Java side writes into them is visible to the caller after the call.
        /// </summary>
        [global::Android.Runtime.Register("readData", "(IJLcom/google/android/exoplayer/MediaFormatHolder;Lcom/google/android/exoplayer/SampleHolder;Z)I", "GetReadData_IJLcom_google_android_exoplayer_MediaFormatHolder_Lcom_google_android_exoplayer_SampleHolder_ZHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        int ReadData(int p0, long p1, global::Com.Google.Android.Exoplayer.MediaFormatHolder p2, global::Com.Google.Android.Exoplayer.SampleHolder p3, bool p4);

        [global::Android.Runtime.Register("release", "()V", "GetReleaseHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        void Release();

        /// <summary>
        /// The position is a long, matching the long parameters of Enable and ContinueBuffering.
        /// </summary>
        [global::Android.Runtime.Register("seekToUs", "(J)V", "GetSeekToUs_JHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        void SeekToUs(long p0);
    }
}
