namespace Calnorel.UtmRouter.Core.ViewModel {
/// <summary>
/// A failure sent back with status 200, for the browser page to show.
/// </summary>
public class ErrorWrapper<T>
{
    public ErrorWrapper(T error)
    {
        Error = error;
    }

    public T Error { get; }
}
}
