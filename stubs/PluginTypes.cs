// Stand-ins for two plug-in types that the pieces in src/GooglePlayGames and src/Com name but do not
// define, written for this project. They are not the makers' code: empty placeholders only.
namespace GooglePlayGames.Native.PInvoke {
    /// <summary>Stands in for the Play Games native platform configuration (named by IClientImpl).</summary>
    public class PlatformConfiguration {
    }
}

namespace Com.Google.Android.Gms.Common.Api {
    /// <summary>Stands in for the Google Play services result status (named by Result.getStatus).</summary>
    public class Status {
    }
}
