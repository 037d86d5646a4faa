namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App
{
    /// <summary>
    /// Whether the app is in front of the user (MainApplication).
    /// </summary>
    public interface IApplicationState
    {
        bool IsAppInForeground { get; }
    }

    /// <summary>
    /// Told by a worker when the work of a service start is done.
    /// </summary>
    public interface IComplete
    {
        void OnWorkCompleted(int startId);
    }
}
