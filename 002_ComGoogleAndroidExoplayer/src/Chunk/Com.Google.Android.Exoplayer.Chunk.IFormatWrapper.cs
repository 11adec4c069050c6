namespace Com.Google.Android.Exoplayer.Chunk
{
    [global::Android.Runtime.Register("com/google/android/exoplayer/chunk/FormatWrapper", "", "Com.Google.Android.Exoplayer.Chunk.IFormatWrapperInvoker")]
    public interface IFormatWrapper : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        /// <summary>
        /// The property has the same name as its type. The global:: qualifier keeps the type
        /// reference unambiguous inside this interface.
        /// </summary>
        global::Com.Google.Android.Exoplayer.Chunk.Format Format {
            [global::Android.Runtime.Register("getFormat", "()Lcom/google/android/exoplayer/chunk/Format;", "GetGetFormatHandler:Com.Google.Android.Exoplayer.Chunk.IFormatWrapperInvoker, ExoPlayerBinding")]
            get;
        }
    }
}
