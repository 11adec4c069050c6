// Uses the text-layout binding (001) as an Android app would: the layout behind a justified article view,
// its layout params, the hyphenators and the spans. There is no JVM here: each call into Java lands in the
// call log of stubs/Mono.Android, which answers with a default value or a new handle, and the log is printed.
using Android.Runtime;
using Android.Text;
using Com.Pelralor.Text;
using Com.Pelralor.Text.Hyphen;
using Com.Pelralor.Text.Style;

var paint = new TextPaint ();
var layout = new ArticleLayout (null, paint); // an Activity passes itself as the Context
layout.Text = "Members get a bonus on every purchase.";
layout.Measure (null, null);
_ = layout.LineCount;

var layoutParams = layout.GetLayoutParams ();
_ = layoutParams.MaxLines;
layoutParams.SetTextSize (2, 18f);
layoutParams.TextAlignment = TextAlignment.Justified;
layoutParams.Hyphenated = true;

DefaultHyphenator.GetInstance (DefaultHyphenator.HyphenPattern.EnUs).Hyphenate ("co-operative");
SqueezeHyphenator.Instance.Hyphenate ("membership");

_ = new JustifiedSpan ().TextAlignment;
new DirectionSpan (Direction.RightToLeft).UpdateDrawState (paint);

foreach (var call in JavaCallLog.Calls)
	System.Console.WriteLine (call);

class ArticleLayout : SpannableDocumentLayout
{
	public ArticleLayout (Android.Content.Context context, TextPaint paint) : base (context, paint) {}

	// Java calls these back while it lays out and draws the text.
	protected override void OnDraw (Android.Graphics.Canvas canvas, int startTop, int startBottom) {}
	public override void OnLayoutParamsChange () {}
	protected override bool OnMeasure (IDocumentLayout.IProgress progress, IDocumentLayout.ICancel cancel) => true;
	public override void OnTextChange () {}
}
