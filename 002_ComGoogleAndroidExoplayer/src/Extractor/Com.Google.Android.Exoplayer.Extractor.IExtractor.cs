namespace Com.Google.Android.Exoplayer.Extractor
{
    /// <summary>
    /// Init, Read, Seek and Sniff are all bound here. Read and Sniff take the same IExtractorInput
    /// type.
    /// </summary>
    [global::Android.Runtime.Register("com/google/android/exoplayer/extractor/Extractor", "", "Com.Google.Android.Exoplayer.Extractor.IExtractorInvoker")]
    public interface IExtractor : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        /// <summary>
        /// The output is passed as the bound interface IExtractorOutput, so any implementation must
        /// also be a Java object.
        /// </summary>
        [global::Android.Runtime.Register("init", "(Lcom/google/android/exoplayer/extractor/ExtractorOutput;)V", "GetInit_Lcom_google_android_exoplayer_extractor_ExtractorOutput_Handler:Com.Google.Android.Exoplayer.Extractor.IExtractorInvoker, ExoPlayerBinding")]
        void Init(global::Com.Google.Android.Exoplayer.Extractor.IExtractorOutput p0);

        /// <summary>
        /// The int result is a raw code with no managed enum. The PositionHolder is a Java object
        /// reference, so writes to it are visible to the caller after the call.
        /// </summary>
        [global::Android.Runtime.Register("read", "(Lcom/google/android/exoplayer/extractor/ExtractorInput;Lcom/google/android/exoplayer/extractor/PositionHolder;)I", "GetRead_Lcom_google_android_exoplayer_extractor_ExtractorInput_Lcom_google_android_exoplayer_extractor_PositionHolder_Handler:Com.Google.Android.Exoplayer.Extractor.IExtractorInvoker, ExoPlayerBinding")]
        int Read(global::Com.Google.Android.Exoplayer.Extractor.IExtractorInput p0, global::Com.Google.Android.Exoplayer.Extractor.PositionHolder p1);

        /// <summary>
        /// Seek takes no position. Anything it needs has to come from state held outside this call.
        /// </summary>
        [global::Android.Runtime.Register("seek", "()V", "GetSeekHandler:Com.Google.Android.Exoplayer.Extractor.IExtractorInvoker, ExoPlayerBinding")]
        void Seek();

        /// <summary>
        /// This returns a bool and shares the input type with Read.
        /// </summary>
        [global::Android.Runtime.Register("sniff", "(Lcom/google/android/exoplayer/extractor/ExtractorInput;)Z", "GetSniff_Lcom_google_android_exoplayer_extractor_ExtractorInput_Handler:Com.Google.Android.Exoplayer.Extractor.IExtractorInvoker, ExoPlayerBinding")]
        bool Sniff(global::Com.Google.Android.Exoplayer.Extractor.IExtractorInput p0);
    }
}
