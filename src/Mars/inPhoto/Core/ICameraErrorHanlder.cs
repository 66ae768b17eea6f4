namespace Mars.inPhoto.Core
{
    /// <summary>
    /// Tells the user that the camera could not take the picture. Called on the camera's thread,
    /// never on the UI thread; returns when the user has dismissed the message.
    /// </summary>
    public interface ICameraErrorHanlder
    {
        void HandleError();
    }
}
