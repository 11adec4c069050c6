namespace Com.Google.Android.Exoplayer.Drm
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer.drm']/interface[@name='MediaDrmCallback']"
    [global::Android.Runtime.Register("com/google/android/exoplayer/drm/MediaDrmCallback", "", "Com.Google.Android.Exoplayer.Drm.IMediaDrmCallbackInvoker")]
    public interface IMediaDrmCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        /// <summary>
        /// The scheme identifier is a java.util.UUID, not System.Guid. Both callbacks return a Java
        /// byte array, "[B", surfaced as byte[].
        /// </summary>
        [global::Android.Runtime.Register("executeKeyRequest", "(Ljava/util/UUID;Landroid/media/MediaDrm$KeyRequest;)[B", "GetExecuteKeyRequest_Ljava_util_UUID_Landroid_media_MediaDrm_KeyRequest_Handler:Com.Google.Android.Exoplayer.Drm.IMediaDrmCallbackInvoker, ExoPlayerBinding")]
        byte[] ExecuteKeyRequest(global::Java.Util.UUID p0, global::Android.Media.MediaDrm.KeyRequest p1);

        /// <summary>
        /// This has the same UUID-plus-request shape as ExecuteKeyRequest. Only the request type,
        /// ProvisionRequest, differs.
        /// </summary>
        [global::Android.Runtime.Register("executeProvisionRequest", "(Ljava/util/UUID;Landroid/media/MediaDrm$ProvisionRequest;)[B", "GetExecuteProvisionRequest_Ljava_util_UUID_Landroid_media_MediaDrm_ProvisionRequest_Handler:Com.Google.Android.Exoplayer.Drm.IMediaDrmCallbackInvoker, ExoPlayerBinding")]
        byte[] ExecuteProvisionRequest(global::Java.Util.UUID p0, global::Android.Media.MediaDrm.ProvisionRequest p1);
    }
}
