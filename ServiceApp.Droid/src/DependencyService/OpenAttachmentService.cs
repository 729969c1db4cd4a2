/*
 * Opens a local file in an external app chosen by the system, through the Xamarin.Essentials
 * launcher. The returned task completes when the launch request finishes.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;
using ServiceApp.Core.DependencyService;

namespace ServiceApp.Droid.DependencyService
{
    public class OpenAttachmentService : IOpenAttachmentService
    {
        public Task Open(string filePath)
        {
            var request = new OpenFileRequest
            {
                File = new ReadOnlyFile(filePath)
            };
            return Launcher.OpenAsync(request);
        }
    }
}
