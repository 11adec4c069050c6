// Uses the ExoPlayer binding (002) as an Android app would: an adaptive format evaluator that reads a
// bandwidth meter written in C#, enabled, asked once which format to load next, then disabled; then a
// player the host makes in Java, taken as IExoPlayer and driven from C#, which calls back into a listener
// written in C#. There is no JVM here: each call into Java lands in the call log of stubs/Mono.Android,
// which answers with a default value or a new handle, and the log is printed.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;
using Com.Google.Android.Exoplayer;
using Com.Google.Android.Exoplayer.Chunk;
using Com.Google.Android.Exoplayer.Upstream;

var meter = new BandwidthMeter ();
var evaluator = new FormatEvaluatorAdaptiveEvaluator (meter, FormatEvaluatorAdaptiveEvaluator.DefaultMaxInitialBitrate,
	FormatEvaluatorAdaptiveEvaluator.DefaultMinDurationForQualityIncreaseMs, FormatEvaluatorAdaptiveEvaluator.DefaultMaxDurationForQualityDecreaseMs,
	FormatEvaluatorAdaptiveEvaluator.DefaultMinDurationToRetainAfterDiscardMs, FormatEvaluatorAdaptiveEvaluator.DefaultBandwidthFraction);
var evaluation = new FormatEvaluatorEvaluation ();

evaluator.Enable ();
evaluator.Evaluate (new List<MediaChunk> (), 4000000L, new Format [0], evaluation);
_ = evaluation.Format;
_ = evaluation.Trigger;
evaluator.Disable ();

// ExoPlayer.Factory.newInstance(2) gives a Java ExoPlayer; GetObject wraps it in the invoker IExoPlayer's Register names.
IntPtr factory = JNIEnv.FindClass ("com/google/android/exoplayer/ExoPlayer$Factory");
IntPtr newInstance = JNIEnv.GetStaticMethodID (factory, "newInstance", "(I)Lcom/google/android/exoplayer/ExoPlayer;");
var player = Java.Lang.Object.GetObject<IExoPlayer> (JNIEnv.CallStaticObjectMethod (factory, newInstance, new JValue (2)), JniHandleOwnership.TransferLocalRef);
var listener = new PlayerListener ();
player.AddListener (listener);
player.Prepare ();
player.SeekTo (30000L);
player.PlayWhenReady = true;
player.Stop ();

foreach (var call in JavaCallLog.Calls)
	System.Console.WriteLine (call);

// The player reports it is ready (STATE_READY = 4) to the listener it was given: the JVM calls the delegate that the
// handler named by the connector of OnPlayerStateChanged returns, with the listener's handle.
var connector = typeof (IExoPlayerListener).GetMethod ("OnPlayerStateChanged").GetCustomAttribute<RegisterAttribute> ().Connector.Split (':');
var onPlayerStateChanged = (Action<IntPtr, IntPtr, bool, int>) Type.GetType (connector [1], true)
	.GetMethod (connector [0], BindingFlags.NonPublic | BindingFlags.Static).Invoke (null, null);
onPlayerStateChanged (IntPtr.Zero, listener.Handle, true, 4);

// Java reads the estimate from this object while it evaluates.
class BandwidthMeter : Java.Lang.Object, IBandwidthMeter
{
	long bytes;

	public long BitrateEstimate => bytes * 8;
	public void OnTransferStart () {}
	public void OnBytesTransferred (int bytesTransferred) => bytes += bytesTransferred;
	public void OnTransferEnd () {}
}

// Java tells this object when the player's state changes.
class PlayerListener : Java.Lang.Object, IExoPlayerListener
{
	public void OnPlayWhenReadyCommitted () {}
	public void OnPlayerError (ExoPlaybackException error) {}
	public void OnPlayerStateChanged (bool playWhenReady, int playbackState) =>
		System.Console.WriteLine ($"PlayerListener.OnPlayerStateChanged (playWhenReady: {playWhenReady}, playbackState: {playbackState})");
}
