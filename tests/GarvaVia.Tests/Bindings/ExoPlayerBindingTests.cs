/*
 * Tests that the ExoPlayer binding classes reach Java through JNI at the class, member and
 * signature that their Register attributes give. Each test first notes how many entries
 * JavaCallLog.Calls holds, then acts, and then takes only the calls logged after that mark. Those
 * calls are matched by their Self handle, their name or the identity of an argument. Calls made
 * while setting up objects before the mark stay out of the checked slice. The last test works the
 * other way round: it resolves a listener's connector by reflection and calls the handler as Java
 * would, checking that the call lands on the C# object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Com.Google.Android.Exoplayer;
using Com.Google.Android.Exoplayer.Chunk;
using Com.Google.Android.Exoplayer.Upstream;
using Xunit;

namespace GarvaVia.Tests.Bindings
{
    // The binding 002 against the stand-in host: what each call sends into Java is read from its call log.
    public class ExoPlayerBindingTests
    {
        /// <summary>
        /// A bandwidth meter written in C#; its Java-side identity is the Handle inherited from
        /// Java.Lang.Object, and that handle is what the tests expect to see passed into Java.
        /// </summary>
        class Meter : Java.Lang.Object, IBandwidthMeter
        {
            public long BitrateEstimate => 1000000;
            public void OnBytesTransferred(int bytesTransferred) {}
            public void OnTransferEnd() {}
            public void OnTransferStart() {}
        }

        /// <summary>
        /// Keeps only the latest (playWhenReady, playbackState) pair, so a test can tell whether a
        /// call coming from Java reached this exact instance.
        /// </summary>
        class Listener : Java.Lang.Object, IExoPlayerListener
        {
            /// <summary>
            /// Stays (false, 0) until OnPlayerStateChanged runs.
            /// </summary>
            public (bool, int) State;
            public void OnPlayWhenReadyCommitted() {}
            public void OnPlayerError(ExoPlaybackException error) {}
            public void OnPlayerStateChanged(bool playWhenReady, int playbackState) => State = (playWhenReady, playbackState);
        }

        /// <summary>
        /// The mark must be taken just before the action under test. ToArray takes a fixed
        /// snapshot, so Array.IndexOf can compare the order of calls and later logging cannot
        /// change what the test reads.
        /// </summary>
        static JavaCall[] CallsSince(int mark) => JavaCallLog.Calls.Skip(mark).ToArray();

        /// <summary>
        /// Gives null when the member has no RegisterAttribute, so a test then fails with a
        /// NullReferenceException when it reads Name or Signature.
        /// </summary>
        static RegisterAttribute Register(MemberInfo member) => member.GetCustomAttribute<RegisterAttribute>();

        // A Java ExoPlayer as ExoPlayer.Factory.newInstance(2) gives it, taken as IExoPlayer.
        static IExoPlayer NewPlayer()
        {
            IntPtr factory = JNIEnv.FindClass("com/google/android/exoplayer/ExoPlayer$Factory");
            IntPtr newInstance = JNIEnv.GetStaticMethodID(factory, "newInstance", "(I)Lcom/google/android/exoplayer/ExoPlayer;");
            // TransferLocalRef passes ownership of the local reference returned by newInstance to
            // the wrapper, so this method never deletes it.
            return Java.Lang.Object.GetObject<IExoPlayer>(JNIEnv.CallStaticObjectMethod(factory, newInstance, new JValue(2)), JniHandleOwnership.TransferLocalRef);
        }

        [Fact]
        public void Evaluating_reaches_the_Java_method_its_Register_names_with_the_callers_arguments_and_reads_the_result_from_the_evaluation()
        {
            var evaluator = new FormatEvaluatorAdaptiveEvaluator(new Meter());
            var evaluation = new FormatEvaluatorEvaluation();
            var queue = new List<MediaChunk>();
            var formats = new Format[0];
            // The mark is taken after the evaluator, evaluation, list and array are built, so
            // their construction calls are not in the checked slice.
            int mark = JavaCallLog.Calls.Count;

            evaluator.Evaluate(queue, 4000000L, formats, evaluation);
            var format = evaluation.Format;

            var calls = CallsSince(mark);
            // Single requires exactly one logged call on the evaluator's own handle, so Evaluate
            // must make a single Java call on that instance.
            var call = calls.Single(c => c.Self == evaluator.Handle);
            var register = Register(typeof(FormatEvaluatorAdaptiveEvaluator).GetMethod("Evaluate"));
            // The class name comes from the type's Register and the method name and JNI signature
            // from Evaluate's Register, and all three must match the logged call.
            Assert.Equal((Register(typeof(FormatEvaluatorAdaptiveEvaluator)).Name, register.Name, register.Signature), (call.Class, call.Name, call.Signature));
            // The queue and formats are converted to Java objects before the call, and the handles
            // those conversions return are what must appear as its arguments.
            var list = calls.Single(c => c.Name == "ToLocalJniHandle" && ReferenceEquals(c.Arguments[0], queue)).Result;
            var array = calls.Single(c => c.Name == "NewArray" && ReferenceEquals(c.Arguments[0], formats)).Result;
            // The arguments follow Evaluate's parameter order: the list handle, the long 4000000
            // passed through unchanged, the array handle and the evaluation's own handle.
            Assert.Equal(new[] { list, 4000000L, array, evaluation.Handle }, call.Arguments);
            // Reading evaluation.Format is expected to make exactly one call on the evaluation's
            // handle, named "format", whose result is the handle the returned wrapper holds.
            var read = calls.Single(c => c.Self == evaluation.Handle);
            Assert.Equal(("format", format.Handle), (read.Name, read.Result));
        }

        [Fact]
        public void A_bandwidth_meter_written_in_CSharp_is_sent_as_its_handle_and_a_missing_one_as_a_Java_null()
        {
            var meter = new Meter();
            int mark = JavaCallLog.Calls.Count;

            var withMeter = new FormatEvaluatorAdaptiveEvaluator(meter);
            var withoutMeter = new FormatEvaluatorAdaptiveEvaluator(null);

            var calls = CallsSince(mark);
            // The constructor call is found as the one whose Result is the new evaluator's handle,
            // and its single argument must be the meter's handle.
            Assert.Equal(new object[] { meter.Handle }, calls.Single(c => withMeter.Handle.Equals(c.Result)).Arguments);
            // A null meter is expected to go in as IntPtr.Zero, the JNI null.
            Assert.Equal(new object[] { IntPtr.Zero }, calls.Single(c => withoutMeter.Handle.Equals(c.Result)).Arguments);
        }

        [Fact]
        public void A_Java_player_taken_as_IExoPlayer_is_called_through_its_invoker_at_the_Java_member_its_Register_names()
        {
            var player = NewPlayer();
            var listener = new Listener();
            int mark = JavaCallLog.Calls.Count;

            player.AddListener(listener);

            // The player is a wrapper around a Java object, so AddListener must end up as one call
            // on that object's handle.
            var call = CallsSince(mark).Single(c => c.Self == player.Handle);
            var register = Register(typeof(IExoPlayer).GetMethod("AddListener"));
            Assert.Equal((register.Name, register.Signature), (call.Name, call.Signature));
            // The C# listener is passed as its own handle.
            Assert.Equal(new object[] { listener.Handle }, call.Arguments);
        }

        [Fact]
        public void Java_calling_the_handler_a_listener_member_connector_names_reaches_the_CSharp_listener()
        {
            var listener = new Listener();
            // The connector is split at its colon: the part before it names a static method and
            // the part after it names the type that holds that method.
            var connector = Register(typeof(IExoPlayerListener).GetMethod("OnPlayerStateChanged")).Connector.Split(':');
            // With throwOnError set to true, a connector type that cannot be resolved throws here
            // instead of yielding null. Invoking the static method with no arguments returns the
            // handler delegate.
            var handler = (Action<IntPtr, IntPtr, bool, int>)Type.GetType(connector[1], true)
                .GetMethod(connector[0], BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            // The handler takes the JNI environment pointer (zero here), the native handle of the
            // target object, and then the Java arguments. (true, 4) should therefore end up in
            // this listener's State.
            handler(IntPtr.Zero, listener.Handle, true, 4);

            Assert.Equal((true, 4), listener.State);
        }
    }
}
