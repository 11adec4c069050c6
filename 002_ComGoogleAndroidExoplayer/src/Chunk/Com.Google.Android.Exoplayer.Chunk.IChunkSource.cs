/*
 * Declares the managed side of the Java chunk-source contract: one read-only TrackInfo property
 * and eight methods, each tied by its Register attribute to a Java method name and JNI signature.
 * Java objects that implement the contract but have no managed class are wrapped in
 * IChunkSourceInvoker, named in the interface attribute. Handlers named in each member's connector
 * string serve calls from Java into managed implementations.
 */
using System.Collections.Generic;

namespace Com.Google.Android.Exoplayer.Chunk
{
    /// <summary>
    /// The third argument names the invoker type; when a Java object implementing
    /// com/google/android/exoplayer/chunk/ChunkSource reaches C# with no managed peer, the runtime
    /// wraps it in that type.
    /// </summary>
    [global::Android.Runtime.Register("com/google/android/exoplayer/chunk/ChunkSource", "", "Com.Google.Android.Exoplayer.Chunk.IChunkSourceInvoker")]
    public interface IChunkSource : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        global::Com.Google.Android.Exoplayer.TrackInfo TrackInfo {
            // Only a getter is registered, so TrackInfo is read-only from both sides;
            // GetGetTrackInfoHandler in assembly ExoPlayerBinding supplies the callback Java uses
            // when a managed class implements it.
            [global::Android.Runtime.Register("getTrackInfo", "()Lcom/google/android/exoplayer/TrackInfo;", "GetGetTrackInfoHandler:Com.Google.Android.Exoplayer.Chunk.IChunkSourceInvoker, ExoPlayerBinding")]
            get;
        }

        /// <summary>
        /// (J)V: one Java long in, nothing back; p0 crosses as a 64-bit value with no conversion.
        /// </summary>
        [global::Android.Runtime.Register("continueBuffering", "(J)V", "GetContinueBuffering_JHandler:Com.Google.Android.Exoplayer.Chunk.IChunkSourceInvoker, ExoPlayerBinding")]
        void ContinueBuffering(long p0);

        /// <summary>
        /// Java receives a java.util.List, so the IList is marshalled to a Java list rather than
        /// passed as a .NET collection.
        /// </summary>
        [global::Android.Runtime.Register("disable", "(Ljava/util/List;)V", "GetDisable_Ljava_util_List_Handler:Com.Google.Android.Exoplayer.Chunk.IChunkSourceInvoker, ExoPlayerBinding")]
        void Disable(IList<global::Com.Google.Android.Exoplayer.Chunk.MediaChunk> p0);

        [global::Android.Runtime.Register("enable", "()V", "GetEnableHandler:Com.Google.Android.Exoplayer.Chunk.IChunkSourceInvoker, ExoPlayerBinding")]
        void Enable();

        /// <summary>
        /// The signature decodes as List, long, long, ChunkOperationHolder, returning void; the two
        /// longs map to p1 and p2 in that order, and no value comes back directly.
        /// </summary>
        [global::Android.Runtime.Register("getChunkOperation", "(Ljava/util/List;JJLcom/google/android/exoplayer/chunk/ChunkOperationHolder;)V", "GetGetChunkOperation_Ljava_util_List_JJLcom_google_android_exoplayer_chunk_ChunkOperationHolder_Handler:Com.Google.Android.Exoplayer.Chunk.IChunkSourceInvoker, ExoPlayerBinding")]
        void GetChunkOperation(IList<global::Com.Google.Android.Exoplayer.Chunk.MediaChunk> p0, long p1, long p2, global::Com.Google.Android.Exoplayer.Chunk.ChunkOperationHolder p3);

        /// <summary>
        /// Void return: the call produces no value of its own, only what it does to p0 or other
        /// state.
        /// </summary>
        [global::Android.Runtime.Register("getMaxVideoDimensions", "(Lcom/google/android/exoplayer/MediaFormat;)V", "GetGetMaxVideoDimensions_Lcom_google_android_exoplayer_MediaFormat_Handler:Com.Google.Android.Exoplayer.Chunk.IChunkSourceInvoker, ExoPlayerBinding")]
        void GetMaxVideoDimensions(global::Com.Google.Android.Exoplayer.MediaFormat p0);

        [global::Android.Runtime.Register("maybeThrowError", "()V", "GetMaybeThrowErrorHandler:Com.Google.Android.Exoplayer.Chunk.IChunkSourceInvoker, ExoPlayerBinding")]
        void MaybeThrowError();

        [global::Android.Runtime.Register("onChunkLoadCompleted", "(Lcom/google/android/exoplayer/chunk/Chunk;)V", "GetOnChunkLoadCompleted_Lcom_google_android_exoplayer_chunk_Chunk_Handler:Com.Google.Android.Exoplayer.Chunk.IChunkSourceInvoker, ExoPlayerBinding")]
        void OnChunkLoadCompleted(global::Com.Google.Android.Exoplayer.Chunk.Chunk p0);

        /// <summary>
        /// The second argument is the Java exception type Java.Lang.Exception, not
        /// System.Exception, and it is passed as a value, not thrown.
        /// </summary>
        [global::Android.Runtime.Register("onChunkLoadError", "(Lcom/google/android/exoplayer/chunk/Chunk;Ljava/lang/Exception;)V", "GetOnChunkLoadError_Lcom_google_android_exoplayer_chunk_Chunk_Ljava_lang_Exception_Handler:Com.Google.Android.Exoplayer.Chunk.IChunkSourceInvoker, ExoPlayerBinding")]
        void OnChunkLoadError(global::Com.Google.Android.Exoplayer.Chunk.Chunk p0, global::Java.Lang.Exception p1);
    }
}
