// Uses the ExoPlayer binding (002) as an Android app would: an adaptive format evaluator that reads a
// bandwidth meter written in C#, enabled, asked once which format to load next, then disabled. There is
// no JVM here: each call into Java lands in the call log of stubs/Mono.Android, which answers with a
// default value or a new handle, and the log is printed.
using System.Collections.Generic;
using Android.Runtime;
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

foreach (var call in JavaCallLog.Calls)
	System.Console.WriteLine (call);

// Java reads the estimate from this object while it evaluates.
class BandwidthMeter : Java.Lang.Object, IBandwidthMeter
{
	long bytes;

	public long BitrateEstimate => bytes * 8;
	public void OnTransferStart () {}
	public void OnBytesTransferred (int bytesTransferred) => bytes += bytesTransferred;
	public void OnTransferEnd () {}
}
