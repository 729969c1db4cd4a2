// One example per part: dotnet run --project examples -- <part> [arguments]
using System;

namespace Examples
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no arguments the empty part falls to the usage text.
            switch (args.Length > 0 ? args[0] : "") {
                case "crop":
                    CropExample.Run();
                    return 0;
                // compress and camera need exactly two arguments after the part, app takes zero or
                // one; any other count falls to the usage text.
                case "compress" when args.Length == 3:
                    CompressExample.Run(args[1], args[2]);
                    return 0;
                case "camera" when args.Length == 3:
                    CameraExample.Run(args[1], args[2]);
                    return 0;
                case "app" when args.Length <= 2:
                    AppExample.Run(args.Length == 2 ? args[1] : null);
                    return 0;
                default:
                    Console.Error.WriteLine("usage: dotnet run --project examples -- crop | compress <video.mp4> <folder> | camera <image.jpg> <folder> | app [serviceCallId]");
                    // Exit code 2 marks a bad command line; every run that starts an example
                    // returns 0.
                    return 2;
            }
        }
    }
}
