// Stand-in for com.fenritix.lightcompressorlibrary.video.OutputSurface and TextureRenderer of the
// video-compressor library (Java side). They are the OpenGL renderer between the decoder and the
// encoder, a device part: plain stand-ins that keep the frame hand-over and draw nothing.
using System.Threading;
using Android.Graphics;
using Android.Views;

namespace com.fenritix.lightcompressorlibrary.video
{
    public sealed class OutputSurface
    {
        readonly TextureRenderer textureRender = new TextureRenderer();
        readonly SurfaceTexture surfaceTexture;
        readonly Surface surface;
        readonly SemaphoreSlim frameAvailable = new SemaphoreSlim(0);

        public OutputSurface()
        {
            textureRender.surfaceCreated();
            surfaceTexture = new SurfaceTexture(textureRender.getTextureId());
            surface = new Surface(surfaceTexture);
        }

        public Surface getSurface() => surface;

        /// <summary>Waits until onFrameAvailable signals a frame, as long as a decoder takes to render one.</summary>
        public void awaitNewImage()
        {
            if (!frameAvailable.Wait(2500))
                throw new Java.Lang.RuntimeException("frame wait timed out");
            surfaceTexture.UpdateTexImage();
        }

        public void drawImage() => textureRender.drawFrame(surfaceTexture);
        public void onFrameAvailable(SurfaceTexture p0) => frameAvailable.Release();

        public void release()
        {
            surface.Release();
            surfaceTexture.Release();
        }
    }

    public sealed class TextureRenderer
    {
        static int lastTextureId;
        int textureId = -1;

        public int getTextureId() => textureId;
        public void surfaceCreated() => textureId = Interlocked.Increment(ref lastTextureId);
        public void drawFrame(SurfaceTexture st) => checkGlError("drawFrame");

        /// <summary>There is no GL here, so no GL call leaves an error behind.</summary>
        public void checkGlError(string op) { }
    }
}
