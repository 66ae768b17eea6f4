namespace Mars.inPhoto.Core
{
    /// <summary>
    /// Marks a class that the program registers in its container, as its interfaces and, where
    /// its ServiceMeta says so, as itself.
    /// </summary>
    public interface IService
    {
    }
}
