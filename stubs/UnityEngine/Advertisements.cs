// Stand-in for Unity's ads service (UnityEngine.Advertisements): no ad network here. An ad put on
// screen stays there until the player closes it.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool pokrenut;

        public static bool isShowing { get; internal set; }

        public static void Initialize(string gameId)
        {
            pokrenut = true;
        }
        public static bool IsReady()
        {
            return pokrenut && !isShowing;
        }
        public static void Show()
        {
            isShowing = true;
        }
    }
}
