// Stand-in for the pay SDK's channel switch (LQFramework.Payment): a phone with no third-party
// pay app, paying by SMS. SetActivePlugin makes a plugin the current pay way.
namespace LQFramework
{
    public static class Payment
    {
        private static int activePlugin;

        /// <summary>The active pay plugin's id; 0 is SMS.</summary>
        public static int CurrentPayWay { get { return activePlugin; } }

        /// <summary>The third-party pay plugin's id; 0: none on this phone.</summary>
        public static int current3rdPayID { get { return 0; } }

        /// <summary>Non-zero while SMS pay is disabled.</summary>
        public static int SMSPayDisabled { get { return 0; } }

        public static bool NeedChangePayWay() { return current3rdPayID != 0; }

        public static bool Is3rdApplicationExists() { return false; }

        public static bool SetActivePlugin(int id)
        {
            activePlugin = id;
            return true;
        }
    }
}
