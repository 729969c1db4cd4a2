/*
 * Renders every Xamarin.Forms ListView and hides the native row highlight while SelectionMode is
 * None. It does this by swapping the Android ListView's Selector drawable for a transparent one,
 * and restores the saved selector when the mode becomes Single. The swap runs when an element is
 * attached and each time SelectionMode changes.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ListView = Xamarin.Forms.ListView;
using ListViewRenderer = Xamarin.Forms.Platform.Android.ListViewRenderer;
using System.ComponentModel;

[assembly: ExportRenderer(typeof(ListView), typeof(ServiceApp.Droid.CustomRenderer.CustomNoneSelectableListViewRenderer))]

namespace ServiceApp.Droid.CustomRenderer
{
    public class CustomNoneSelectableListViewRenderer : ListViewRenderer
    {
        /// <summary>
        /// Native selector saved when the mode switches to None. It stays null until that happens,
        /// so a list that is only ever Single keeps its default selector.
        /// </summary>
        private Drawable? selectorDrawable;

        public CustomNoneSelectableListViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ListView> e)
        {
            base.OnElementChanged(e);

            // The native control may not exist yet, so the mode is applied only once both sides
            // are present.
            if(e.NewElement != null && Control != null)
            {
                UpdateSelectionMode();
            }
        }

        protected override void OnElementPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if(e.PropertyName == nameof(ListView.SelectionMode))
            {
                UpdateSelectionMode();
            }
        }

        private void UpdateSelectionMode()
        {
            // Guards calls from property changes that arrive before the native control exists or
            // after detachment.
            if(Element == null || Control == null)
            {
                return;
            }

            switch (Element.SelectionMode)
            {
                case ListViewSelectionMode.None:
                    selectorDrawable = Control.Selector;
                    Control.Selector = new ColorDrawable(Android.Graphics.Color.Transparent);
                    break;
                case ListViewSelectionMode.Single:
                    // Restores only a selector saved earlier; otherwise the current one stays.
                    if (selectorDrawable != null)
                    {
                        Control.Selector = selectorDrawable;
                    }
                    break;
            }
        }
    }
}
