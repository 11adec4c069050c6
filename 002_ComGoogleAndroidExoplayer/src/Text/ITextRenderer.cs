using System.Collections.Generic;
using Android.Runtime;
using Com.Google.Android.Exoplayer.Text;

namespace Com.Google.Android.Exoplayer.Text {
	[Register ("com/google/android/exoplayer/text/TextRenderer", "", "Com.Google.Android.Exoplayer.Text.ITextRendererInvoker")]
	public interface ITextRenderer : IJavaObject
	{
		/// <summary>
		/// The Java List parameter arrives as IList&lt;Cue&gt;, while the descriptor still declares
		/// java/util/List.
		/// </summary>
		[Register ("onCues", "(Ljava/util/List;)V", "GetOnCues_Ljava_util_List_Handler:Com.Google.Android.Exoplayer.Text.ITextRendererInvoker, ExoPlayerBinding")]
		void OnCues (IList<Cue> cues);
	}
}
