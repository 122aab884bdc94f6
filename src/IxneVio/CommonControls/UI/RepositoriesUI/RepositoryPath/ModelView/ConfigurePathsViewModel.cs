using IxneVio.Common.UI;

namespace IxneVio.CommonControls.UI.RepositoriesUI.RepositoryPath.ModelView
{
    public class ConfigurePathsViewModel : ViewModelBaseWithUIValidation
    {
        /// <summary>
        /// Called once when the window has loaded; the paths are bound as they are.
        /// </summary>
        public void ViewLoaded()
        {
        }
    }
}
