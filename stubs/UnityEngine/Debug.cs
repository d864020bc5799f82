// Stand-in for UnityEngine.Debug: log lines go to the host.
using System;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log(LogType.Log, message?.ToString() ?? "Null");
        public static void Log(object message, Object context) => Log(message);
        public static void LogWarning(object message) => Engine.Log(LogType.Warning, message?.ToString() ?? "Null");
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogError(object message) => Engine.Log(LogType.Error, message?.ToString() ?? "Null");
        public static void LogError(object message, Object context) => LogError(message);
        public static void LogException(Exception e) => Engine.Log(LogType.Exception, e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);
        /// <summary>
        /// DrawLine and DrawRay draw nothing in this stub; Unity shows the lines in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
        public static void DrawLine(Vector3 a, Vector3 b, Color c, float d) { }
        public static void DrawRay(Vector3 a, Vector3 b) { }
        public static void DrawRay(Vector3 a, Vector3 b, Color c) { }
        public static void DrawRay(Vector3 a, Vector3 b, Color c, float d) { }
    }
}
