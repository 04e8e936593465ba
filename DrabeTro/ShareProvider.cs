/*
 * Wraps the platform IShareProvider from DependencyService, sharing text content as a file with
 * the .tfsbackup extension appended.
 */
using Xamarin.Forms;

namespace DrabeTro
{
    public class ShareProvider
    {
        public const string fileNameExtension = "tfsbackup";

        private readonly IShareProvider m_shareProvider
            = DependencyService.Get<IShareProvider>();

        public ShareResult ShareAsFile(string fileName, string fileContent, bool replaceFile)
        {
            // For example, "settings" is shared as "settings.tfsbackup".
            return m_shareProvider.ShareAsFile(fileName + "." + fileNameExtension, fileContent, replaceFile);
        }
    }
}
