// Stand-in for the Unity Ads service (namespace UnityEngine.Advertisements): ads are ready once the
// service is initialized, and each ad or banner shown is a line on standard output. No ad is fetched.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId) { initialized = true; }

        public static bool IsReady() { return initialized; }

        public static void Show() { System.Console.WriteLine("Ad shown"); }

        public static class Banner
        {
            public static void Show() { System.Console.WriteLine("Banner shown"); }
        }
    }
}
