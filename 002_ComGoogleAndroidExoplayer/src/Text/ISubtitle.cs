using Android.Runtime;
using System.Collections.Generic;

namespace Com.Google.Android.Exoplayer.Text {
	[Register ("com/google/android/exoplayer/text/Subtitle", "", "Com.Google.Android.Exoplayer.Text.ISubtitleInvoker")]
	public interface ISubtitle : IJavaObject
	{
		int EventTimeCount {
			// Each property carries Register on its getter, mapping it to a Java "get..." method.
			[Register ("getEventTimeCount", "()I", "GetGetEventTimeCountHandler:Com.Google.Android.Exoplayer.Text.ISubtitleInvoker, ExoPlayerBinding")]
			get;
		}

		long LastEventTime {
			[Register ("getLastEventTime", "()J", "GetGetLastEventTimeHandler:Com.Google.Android.Exoplayer.Text.ISubtitleInvoker, ExoPlayerBinding")]
			get;
		}

		long StartTime {
			[Register ("getStartTime", "()J", "GetGetStartTimeHandler:Com.Google.Android.Exoplayer.Text.ISubtitleInvoker, ExoPlayerBinding")]
			get;
		}

		/// <summary>
		/// Returns a Java List exposed as IList&lt;Cue&gt;, per the descriptor
		/// "(J)Ljava/util/List;".
		/// </summary>
		[Register ("getCues", "(J)Ljava/util/List;", "GetGetCues_JHandler:Com.Google.Android.Exoplayer.Text.ISubtitleInvoker, ExoPlayerBinding")]
		IList<Cue> GetCues (long timeUs);

		[Register ("getEventTime", "(I)J", "GetGetEventTime_IHandler:Com.Google.Android.Exoplayer.Text.ISubtitleInvoker, ExoPlayerBinding")]
		long GetEventTime (int index);

		/// <summary>
		/// Takes a long and returns an int index, the reverse of GetEventTime.
		/// </summary>
		[Register ("getNextEventTimeIndex", "(J)I", "GetGetNextEventTimeIndex_JHandler:Com.Google.Android.Exoplayer.Text.ISubtitleInvoker, ExoPlayerBinding")]
		int GetNextEventTimeIndex (long timeUs);
	}
}
