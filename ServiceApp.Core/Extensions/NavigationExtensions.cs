using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MvvmCross.Forms.Presenters;
using MvvmCross.ViewModels;
using ServiceApp.Core.Models.Attributes;
using Xamarin.Forms;

namespace ServiceApp.Core.Extensions
{
    public static class NavigationExtensions
    {
        /// <summary>
        /// The presentation value that asks for the navigation stack to be cleared once the page is shown.
        /// </summary>
        public const string ClearNavigationStackKey = "ClearNavigationStack";

        public static bool ShouldClearNavigationStack(this MvxViewModelRequest request)
        {
            return request.PresentationValues?.ContainsKey(ClearNavigationStackKey) == true;
        }

        public static IEnumerable<RemoveFromNavigationStackAttribute> GetAttributesToBeRemoved(this MvxViewModelRequest request)
        {
            return request.ViewModelType.GetCustomAttributes<RemoveFromNavigationStackAttribute>();
        }

        /// <summary>
        /// Removes every page but the one shown.
        /// </summary>
        public static void ClearNavigationStack(this IMvxFormsViewPresenter presenter)
        {
            RemovePages(presenter, page => true);
        }

        /// <summary>
        /// Removes the pages of the view models that the attributes name, but the one shown.
        /// </summary>
        public static void RemoveFromNavigationStack(this IMvxFormsViewPresenter presenter, IEnumerable<RemoveFromNavigationStackAttribute> attributes)
        {
            var viewModelTypes = attributes.Select(attribute => attribute.ViewModelType).ToList();
            RemovePages(presenter, page => page.BindingContext != null && viewModelTypes.Contains(page.BindingContext.GetType()));
        }

        private static void RemovePages(IMvxFormsViewPresenter presenter, System.Func<Page, bool> predicate)
        {
            var navigation = presenter.FormsApplication.MainPage?.Navigation;
            if (navigation == null)
            {
                return;
            }

            var stack = navigation.NavigationStack;
            foreach (var page in stack.Take(stack.Count - 1).Where(predicate).ToList())
            {
                navigation.RemovePage(page);
            }
        }
    }
}
