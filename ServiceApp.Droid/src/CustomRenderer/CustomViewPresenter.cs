/*
 * Extends the MvvmCross Forms Android presenter so that a navigation request can also trim the
 * page stack. Stack changes run only after the base presenter has shown the page, and only when
 * the request asks for them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using ServiceApp.Core.Extensions;
using MvvmCross.Forms.Platforms.Android.Presenters;
using MvvmCross.Forms.Presenters;
using MvvmCross.ViewModels;
using ServiceApp.Core.Models.Attributes;
using Xamarin.Forms;

namespace ServiceApp.Droid.CustomRenderer
{
    public class CustomViewPresenter : MvxFormsAndroidViewPresenter
    {
        public CustomViewPresenter(IEnumerable<Assembly> viewAssemblies, Application formsApplication) : 
            base(viewAssemblies, formsApplication)
        {
        }

        public override async Task<bool> Show(MvxViewModelRequest request)
        {
            // A failed show returns false without changing the stack.
            if (!await base.Show(request))
            {
                return false;
            }

            // Clear navigation stack if requested
            if (request.ShouldClearNavigationStack())
            {
                this.ClearNavigationStack();
            }

            // Remove pages that are specified in the ViewModel
            var attributesToBeRemoved = request.GetAttributesToBeRemoved();
            // Pages matching the attributes carried by the request are removed; an empty set skips
            // the call.
            if (attributesToBeRemoved.Any())
            {
                this.RemoveFromNavigationStack(attributesToBeRemoved);
            }

            return true;
        }
    }
}
