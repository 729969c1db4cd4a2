using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Caltatec.Croppingview {

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.caltatec.croppingview']/interface[@name='OnPinClickListener']"
	[global::Android.Runtime.Register ("io/caltatec/croppingview/OnPinClickListener", "", "IO.Caltatec.Croppingview.IOnPinClickListenerInvoker")]
	public partial interface IOnPinClickListener : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='io.caltatec.croppingview']/interface[@name='OnPinClickListener']/method[@name='pinClick' and count(parameter)=1 and parameter[1][@type='android.graphics.RectF']]"
		[global::Android.Runtime.Register ("pinClick", "(Landroid/graphics/RectF;)V", "GetPinClick_Landroid_graphics_RectF_Handler:IO.Caltatec.Croppingview.IOnPinClickListenerInvoker, IO.Caltatec.Croppingview")]
		void PinClick (global::Android.Graphics.RectF? p0);

	}
}
