/*
 * Writes error, debug and information messages through a trace source named FenrelorVR whose
 * listener and switch come from the configuration held by the FenrelorEventTrace singleton. Each
 * call builds a new TraceSource, attaches that shared listener and switch, emits one event with id
 * 3, then flushes and closes it. FenrelorEventTrace._instance and its config must therefore be set
 * before any call.
 */
using System.Diagnostics;
using SyvoNex;

namespace SelneTra.TraceUtils

{
	public static class LogHelper
	{
		public static void LogError(string errMsg)
		{
			FenrelorEventTrace fenrelorTrace = FenrelorEventTrace._instance;
			
			TraceSource eventTrace = new TraceSource("FenrelorVR");
            eventTrace.Listeners.Add(fenrelorTrace.fenrelorConfig.myListener);
            // The shared switch decides which event types reach the listener; events it filters
            // out are dropped silently.
            eventTrace.Switch = fenrelorTrace.fenrelorConfig.mySwitch;

			eventTrace.TraceEvent(TraceEventType.Error, 3, errMsg);
			// 这里要提前刷新下缓冲区，确保日志在写出去之前我们能达到事件，方便调试
			eventTrace.Flush();	
			eventTrace.Close();
		}

		public static void LogDebug(string debugMsg)
		{		
			FenrelorEventTrace fenrelorTrace = FenrelorEventTrace._instance;

			TraceSource eventTrace = new TraceSource("FenrelorVR");       
            eventTrace.Listeners.Add(fenrelorTrace.fenrelorConfig.myListener);        
            eventTrace.Switch = fenrelorTrace.fenrelorConfig.mySwitch;        

			// Debug messages use the Critical event type, so they pass any switch level that lets
			// errors through.
			eventTrace.TraceEvent(TraceEventType.Critical, 3, debugMsg);
			// 这里要提前刷新下缓冲区，确保日志在写出去之前我们能达到事件，方便调试
			eventTrace.Flush();
			eventTrace.Close();
		}

		public static void LogInfo(string infoMsg)
		{
			FenrelorEventTrace fenrelorTrace = FenrelorEventTrace._instance;

			TraceSource eventTrace = new TraceSource("FenrelorVR");       
            eventTrace.Listeners.Add(fenrelorTrace.fenrelorConfig.myListener);        
            eventTrace.Switch = fenrelorTrace.fenrelorConfig.mySwitch;  

			eventTrace.TraceEvent(TraceEventType.Information, 3, infoMsg);
			eventTrace.Flush();
			eventTrace.Close();
		}
	}
}
