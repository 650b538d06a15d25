// Stand-in for the engine's player services: Debug's error log, the Application and the Screen and
// Display of an Android device (the build defines UNITY_ANDROID). The host may change the screen.
using System;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsPlayer = 2, IPhonePlayer = 8, Android = 11,
    }

    public static partial class Debug
    {
        public static bool isDebugBuild { get { return true; } }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + message);
        }
    }

    public static partial class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
    }

    public partial struct Resolution
    {
        public int refreshRate { get; set; }
    }

    public static partial class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get; set; } = 320f;
        public static int refreshRate { get; set; } = 60;

        public static Resolution currentResolution
        {
            get { return new Resolution { refreshRate = refreshRate }; }
        }
    }

    public partial class Display
    {
        public static Display[] displays { get; } = { new Display() };
    }
}
