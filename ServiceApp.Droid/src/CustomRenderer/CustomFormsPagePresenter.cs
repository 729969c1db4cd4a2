using MvvmCross.Forms.Presenters;

namespace ServiceApp.Droid.CustomRenderer
{
    /// <summary>
    /// The page presenter behind CustomViewPresenter.
    /// </summary>
    public class CustomFormsPagePresenter : MvxFormsPagePresenter
    {
        public CustomFormsPagePresenter(IMvxFormsViewPresenter platformPresenter) : base(platformPresenter)
        {
        }
    }
}
