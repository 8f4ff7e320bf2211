using System;
using UnityEngine;

public static class Logger
{
    /// <summary>
    /// Gates only Log. LogWarning and LogError always write.
    /// </summary>
    public static bool EnableCommonLog = false;

    /*! @「PHRASE」  format the message, support String.Format()

      @param format  the message to format
      @param args    the arguments required in the format
    */
    public static void Log(string format, params object[] args) {
        // Checked before formatting, so disabled logging does no String.Format work.
        if (!EnableCommonLog)
            return;

        string msg = format;
        try {
            msg = String.Format(format, args);
        } catch {
            for (int i = 0; i < args.Length; i++) {
                msg += args[i].ToString();
            }
        }
        Debug.Log(msg);
    }

    /// <summary>
    /// The context object is handed to Debug.Log.
    /// </summary>
    public static void Log(object message, UnityEngine.Object context) {
        if (!EnableCommonLog)
            return;

       Debug.Log(message, context);
    }

    /*! @「PHRASE」  format the message, support String.Format()

      @param format  the message to format
      @param args    the arguments required in the format
    */
    public static void LogWarning(string format, params object[] args) {
        string msg = format;
        try {
            msg = String.Format(format, args);
        } catch {
            for (int i = 0; i < args.Length; i++) {
                msg += args[i].ToString();
            }
        }
        Debug.LogWarning(msg);
    }

    public static void LogWarning(object message, UnityEngine.Object context) {
        Debug.LogWarning(message, context);
    }

    /*! @「PHRASE」  format the message, support String.Format()

      @param format  the message to format
      @param args    the arguments required in the format
    */
    public static void LogError(string format, params object[] args) {
        String msg = format;
        try {
            msg = String.Format(format, args);
        } catch {
            for (int i = 0; i < args.Length; i++) {
                msg += args[i].ToString();
            }
        }
        Debug.LogError(msg);
    }

    public static void LogError(object message, UnityEngine.Object context) {
        Debug.LogError(message, context);
    }
}
