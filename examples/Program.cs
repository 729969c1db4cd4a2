// One example per part: dotnet run --project examples -- <part> [arguments]
using System;

namespace Examples
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "") {
                case "crop":
                    CropExample.Run();
                    return 0;
                default:
                    Console.Error.WriteLine("usage: dotnet run --project examples -- crop");
                    return 2;
            }
        }
    }
}
