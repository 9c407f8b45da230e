/*
 * Delegate type that reports a double progress for an ID and answers through a bool callback.
 */
namespace GooglePlayGames {
    internal delegate void ReportProgress(string id, double progress,
            System.Action<bool> callback);

}
