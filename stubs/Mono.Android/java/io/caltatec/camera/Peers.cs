// Stand-in for io.caltatec.camera.Barcode and BaseCameraView of the camera library (Java side): the
// classes that the listener bindings take, with nothing that a binding calls on them.
namespace io.caltatec.camera
{
    public class Barcode { }

    public class BaseCameraView : Android.Views.View
    {
        public BaseCameraView(Android.Content.Context context) : base(context) { }
    }
}
