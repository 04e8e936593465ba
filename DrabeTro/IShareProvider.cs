/*
 * Platform service that shares text as a named file and reports the outcome as a ShareResult
 * value.
 */
namespace DrabeTro
{
    public interface IShareProvider
    {
        ShareResult ShareAsFile(string fileName, string fileContent, bool replaceFile);
    }

    public enum ShareResult
    {
        Success,
        Error,
        ExternalStorageError,
        NameColisionError,
        IOError,
    }
}
