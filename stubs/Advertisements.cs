// Stand-in for the Unity Ads service (UnityEngine.Advertisements), written for this project from the
// calls in src/. It is not Unity's code. No ad is fetched or shown: IsReady answers Advertisement.HostReady
// and Show prints "ad shown: <result>" and answers Advertisement.HostResult through the callback.
using System;

namespace UnityEngine.Advertisements {

    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement {
        /// <summary>Host knob: whether an ad is ready (default true).</summary>
        public static bool HostReady = true;
        /// <summary>Host knob: what the next shown ad answers (default Finished).</summary>
        public static ShowResult HostResult = ShowResult.Finished;

        /// <summary>Puts the host knobs back to their defaults.</summary>
        public static void HostReset() {
            HostReady = true;
            HostResult = ShowResult.Finished;
        }

        public static bool IsReady(string placementId) { return HostReady; }

        public static void Show(string placementId, ShowOptions options) {
            ShowResult result = HostResult;
            Engine.Print("ad shown: " + result);
            if (options != null && options.resultCallback != null) options.resultCallback(result);
        }
    }
}
