/*
 * Declares a delegate that reports a progress value for an id and answers through a bool callback.
 */
namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.Native.PInvoke;
    using System;

    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
