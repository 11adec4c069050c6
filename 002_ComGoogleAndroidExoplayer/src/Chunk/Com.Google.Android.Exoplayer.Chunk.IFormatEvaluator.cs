using System.Collections.Generic;

namespace Com.Google.Android.Exoplayer.Chunk
{
    [global::Android.Runtime.Register("com/google/android/exoplayer/chunk/FormatEvaluator", "", "Com.Google.Android.Exoplayer.Chunk.IFormatEvaluatorInvoker")]
    public interface IFormatEvaluator : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        /// <summary>
        /// Enable and Disable take no arguments and return nothing.
        /// </summary>
        [global::Android.Runtime.Register("disable", "()V", "GetDisableHandler:Com.Google.Android.Exoplayer.Chunk.IFormatEvaluatorInvoker, ExoPlayerBinding")]
        void Disable();

        [global::Android.Runtime.Register("enable", "()V", "GetEnableHandler:Com.Google.Android.Exoplayer.Chunk.IFormatEvaluatorInvoker, ExoPlayerBinding")]
        void Enable();

        /// <summary>
        /// This returns void, so the chosen format can only be reported through the Evaluation
        /// object p3. The Format array maps to a Java array argument.
        /// </summary>
        [global::Android.Runtime.Register("evaluate", "(Ljava/util/List;J[Lcom/google/android/exoplayer/chunk/Format;Lcom/google/android/exoplayer/chunk/FormatEvaluator$Evaluation;)V", "GetEvaluate_Ljava_util_List_JarrayLcom_google_android_exoplayer_chunk_Format_Lcom_google_android_exoplayer_chunk_FormatEvaluator_Evaluation_Handler:Com.Google.Android.Exoplayer.Chunk.IFormatEvaluatorInvoker, ExoPlayerBinding")]
        void Evaluate(IList<global::Com.Google.Android.Exoplayer.Chunk.MediaChunk> p0, long p1, global::Com.Google.Android.Exoplayer.Chunk.Format[] p2, global::Com.Google.Android.Exoplayer.Chunk.FormatEvaluatorEvaluation p3);
    }
}
