// Stand-in for com.fenritix.lightcompressorlibrary.video.Mp4Movie of the video-compressor library
// (Java side): the movie that the muxer writes, its rotation and its cache file.
using System;

namespace com.fenritix.lightcompressorlibrary.video
{
    public sealed class Mp4Movie
    {
        Java.IO.File? cacheFile;
        int rotation;

        public Java.IO.File? getCacheFile() => cacheFile;
        public void setCacheFile(Java.IO.File file) => cacheFile = file;
        public int getRotation() => rotation;

        /// <summary>Only the four right angles are a movie's rotation; any other angle leaves it unrotated.</summary>
        public void setRotation(int angle) => rotation = angle is 0 or 90 or 180 or 270 ? angle : 0;
    }
}
