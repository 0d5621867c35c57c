// Stand-in for Firebase Analytics: each event is logged with its parameter.
namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        /// <summary>
        /// This only prints the event, whereas Firebase's LogEvent records it for Analytics.
        /// </summary>
        public static void LogEvent(string name) { System.Console.WriteLine("log: event " + name); }
        public static void LogEvent(string name, string parameterName, string parameterValue)
        {
            System.Console.WriteLine("log: event " + name + " " + parameterName + "=" + parameterValue);
        }
        public static void LogEvent(string name, string parameterName, int parameterValue)
        {
            LogEvent(name, parameterName, parameterValue.ToString());
        }
    }
}
