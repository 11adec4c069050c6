/*
 * Tests that the text layout and hyphenation binding classes marshal their calls into Java as
 * their Register attributes say. Each test notes the size of JavaCallLog.Calls, acts, and then
 * reads only the calls logged after that point. In that slice it checks which Java member was
 * called and on which handle, what each argument turned into (a handle, IntPtr.Zero or an
 * unchanged value), and the order of the conversion, call and release steps around the Java call.
 */
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Com.Pelralor.Text;
using Com.Pelralor.Text.Hyphen;
using Xunit;

namespace GarvaVia.Tests.Bindings
{
    // The binding 001 against the stand-in host: what each call sends into Java is read from its call log.
    public class TextLayoutBindingTests
    {
        /// <summary>
        /// A concrete subclass whose overrides do nothing, so a test can build a
        /// SpannableDocumentLayout. Both constructor arguments are null.
        /// </summary>
        class Layout : SpannableDocumentLayout
        {
            public Layout() : base(null, null) {}
            protected override void OnDraw(Android.Graphics.Canvas canvas, int top, int bottom) {}
            public override void OnLayoutParamsChange() {}
            /// <summary>
            /// Reports measuring as finished without doing any work.
            /// </summary>
            protected override bool OnMeasure(IDocumentLayout.IProgress progress, IDocumentLayout.ICancel cancel) => true;
            public override void OnTextChange() {}
        }

        /// <summary>
        /// A callback with no behaviour; only its Handle matters to the tests.
        /// </summary>
        class Progress : Java.Lang.Object, IDocumentLayout.IProgress
        {
            public void OnUpdate(Java.Lang.Object value) {}
        }

        static JavaCall[] CallsSince(int mark) => JavaCallLog.Calls.Skip(mark).ToArray();

        static RegisterAttribute Register(MemberInfo member) => member.GetCustomAttribute<RegisterAttribute>();

        [Fact]
        public void Setting_the_text_size_reaches_the_Java_method_its_Register_names_with_the_callers_values()
        {
            var layoutParams = new Layout().GetLayoutParams();
            int mark = JavaCallLog.Calls.Count;

            layoutParams.SetTextSize(2, 18f);

            var call = CallsSince(mark).Single(c => c.Self == layoutParams.Handle);
            var register = Register(typeof(IDocumentLayout.LayoutParams).GetMethod("SetTextSize"));
            Assert.Equal((Register(typeof(IDocumentLayout.LayoutParams)).Name, register.Name, register.Signature), (call.Class, call.Name, call.Signature));
            // The int 2 and the float 18 are expected to reach Java as the same values, with no
            // conversion.
            Assert.Equal(new object[] { 2, 18f }, call.Arguments);
        }

        [Fact]
        public void A_callback_is_sent_to_Java_as_its_handle_and_a_missing_one_as_a_Java_null()
        {
            var layout = new Layout();
            var progress = new Progress();
            int mark = JavaCallLog.Calls.Count;

            // One callback is given and one is null, so the test can check both ways a callback is
            // passed in a single call.
            layout.Measure(progress, null);

            var call = CallsSince(mark).Single(c => c.Self == layout.Handle);
            Assert.Equal("measure", call.Name);
            // The progress callback is passed as its handle and the missing cancel callback as
            // IntPtr.Zero.
            Assert.Equal(new object[] { progress.Handle, IntPtr.Zero }, call.Arguments);
        }

        [Fact]
        public void A_word_to_hyphenate_goes_to_Java_as_a_new_string_that_is_released_after_the_call()
        {
            // The instance is fetched before the mark, so only the Hyphenate call and its string
            // conversion are logged.
            var hyphenator = DefaultHyphenator.GetInstance(DefaultHyphenator.HyphenPattern.EnUs);
            int mark = JavaCallLog.Calls.Count;

            hyphenator.Hyphenate("co-operative");

            var calls = CallsSince(mark);
            // The C# string is first made into a Java string by NewString, and the handle it
            // returns is the argument that Hyphenate must pass.
            var newString = calls.Single(c => c.Name == "NewString" && (string)c.Arguments[0] == "co-operative");
            var hyphenate = calls.Single(c => c.Self == hyphenator.Handle);
            var release = calls.Single(c => c.Name == "DeleteLocalRef" && c.Arguments[0].Equals(newString.Result));
            Assert.Equal(new[] { newString.Result }, hyphenate.Arguments);
            Assert.True(Array.IndexOf(calls, newString) < Array.IndexOf(calls, hyphenate));
            Assert.True(Array.IndexOf(calls, hyphenate) < Array.IndexOf(calls, release));
        }

        [Fact]
        public void The_text_widths_array_is_copied_back_into_the_callers_array_after_the_call()
        {
            var widths = new float[3];
            int mark = JavaCallLog.Calls.Count;

            Styled.GetTextWidths(null, null, null, 0, 3, widths, null);

            var calls = CallsSince(mark);
            var array = calls.Single(c => c.Name == "NewArray" && ReferenceEquals(c.Arguments[0], widths)).Result;
            var call = calls.Single(c => c.Name == "getTextWidths");
            // CopyArray takes the Java array as its first argument and the caller's widths array
            // as its second, so values written on the Java side reach the C# array.
            var copy = calls.Single(c => c.Name == "CopyArray" && c.Arguments[0].Equals(array));
            Assert.Equal(new[] { IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, 0, 3, array, IntPtr.Zero }, call.Arguments);
            Assert.Same(widths, copy.Arguments[1]);
            // The copy must come after getTextWidths, otherwise it would copy back the array
            // before Java had filled it.
            Assert.True(Array.IndexOf(calls, call) < Array.IndexOf(calls, copy));
        }

        [Fact]
        public void A_hyphenator_returned_by_Java_is_called_through_its_invoker()
        {
            // The hyphenator comes out of Java, so it is wrapped in the generated invoker rather
            // than in a C# implementation.
            var hyphenator = new Layout().GetLayoutParams().Hyphenator;
            int mark = JavaCallLog.Calls.Count;

            hyphenator.Hyphenate("bonus");

            var call = CallsSince(mark).Single(c => c.Self == hyphenator.Handle);
            var register = Register(typeof(IHyphenator).GetMethod("Hyphenate"));
            Assert.Equal("IHyphenatorInvoker", hyphenator.GetType().Name);
            // The Java class checked is the one named by the interface's Register, because the
            // call goes through the interface member.
            Assert.Equal((Register(typeof(IHyphenator)).Name, register.Name, register.Signature), (call.Class, call.Name, call.Signature));
        }
    }
}
