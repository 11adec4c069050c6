using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Com.Google.Android.Exoplayer.Chunk;
using Com.Google.Android.Exoplayer.Upstream;
using Xunit;

namespace GarvaVia.Tests.Bindings
{
    // The binding 002 against the stand-in host: what each call sends into Java is read from its call log.
    public class ExoPlayerBindingTests
    {
        class Meter : Java.Lang.Object, IBandwidthMeter
        {
            public long BitrateEstimate => 1000000;
            public void OnBytesTransferred(int bytesTransferred) {}
            public void OnTransferEnd() {}
            public void OnTransferStart() {}
        }

        static JavaCall[] CallsSince(int mark) => JavaCallLog.Calls.Skip(mark).ToArray();

        static RegisterAttribute Register(MemberInfo member) => member.GetCustomAttribute<RegisterAttribute>();

        [Fact]
        public void Evaluating_reaches_the_Java_method_its_Register_names_with_the_callers_arguments_and_reads_the_result_from_the_evaluation()
        {
            var evaluator = new FormatEvaluatorAdaptiveEvaluator(new Meter());
            var evaluation = new FormatEvaluatorEvaluation();
            var queue = new List<MediaChunk>();
            var formats = new Format[0];
            int mark = JavaCallLog.Calls.Count;

            evaluator.Evaluate(queue, 4000000L, formats, evaluation);
            var format = evaluation.Format;

            var calls = CallsSince(mark);
            var call = calls.Single(c => c.Self == evaluator.Handle);
            var register = Register(typeof(FormatEvaluatorAdaptiveEvaluator).GetMethod("Evaluate"));
            Assert.Equal((Register(typeof(FormatEvaluatorAdaptiveEvaluator)).Name, register.Name, register.Signature), (call.Class, call.Name, call.Signature));
            var list = calls.Single(c => c.Name == "ToLocalJniHandle" && ReferenceEquals(c.Arguments[0], queue)).Result;
            var array = calls.Single(c => c.Name == "NewArray" && ReferenceEquals(c.Arguments[0], formats)).Result;
            Assert.Equal(new[] { list, 4000000L, array, evaluation.Handle }, call.Arguments);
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
            Assert.Equal(new object[] { meter.Handle }, calls.Single(c => withMeter.Handle.Equals(c.Result)).Arguments);
            Assert.Equal(new object[] { IntPtr.Zero }, calls.Single(c => withoutMeter.Handle.Equals(c.Result)).Arguments);
        }
    }
}
