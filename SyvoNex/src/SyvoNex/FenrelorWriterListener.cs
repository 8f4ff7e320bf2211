/*
 * Turns every trace call into a dictionary and hands it to FenrelorEventTrace._instance.TraceLog,
 * so trace output leaves as encrypted trackLog events. Each handler first adds the header fields
 * (id, type, level, time, source, machine). It then adds the message XML-escaped under "Escaped",
 * or the data items under "TraceData". Write and WriteLine become Verbose events with source
 * "FenrelorVR", and Fail becomes an Error event. The listener's Filter is consulted when set,
 * except in the single-object TraceData and in TraceTransfer.
 */
using System.Diagnostics;
using System.Collections.Generic;

using System.Text;

using System.Globalization;

namespace SyvoNex{
	public class FenrelorWriterListener:TraceListener
	{
	    /// <summary>
	    /// Read once per listener and reported as "Computer" in every header.
	    /// </summary>
	    readonly string machineName = System.Environment.MachineName;

	    public FenrelorWriterListener()
	    {
	    }

	    /// <summary>
	    /// Takes the listener Name from the first argument.
	    /// </summary>
	    public FenrelorWriterListener(string name, string str)
	    {
	        this.Name = name;
	    }

	    /// <summary>
	    /// Nothing is buffered, so each Write call becomes its own event.
	    /// </summary>
	    public override void Write(string message)
	    {
	        WriteLine(message);
	    }

	    public override void WriteLine(string message)
	    {
	        TraceEvent(null, "FenrelorVR", TraceEventType.Verbose, 0, message);
	    }

	    /// <summary>
	    /// The message and detail are joined with one space; a null detail leaves the message
	    /// alone.
	    /// </summary>
	    public override void Fail(string message, string detailMessage)
	    {
	        StringBuilder failMessage = new StringBuilder(message);
	        if (detailMessage != null)
	        {
	            failMessage.Append(" ");
	            failMessage.Append(detailMessage);
	        }
	        TraceEvent(null, "FenrelorVR", TraceEventType.Error, 0, failMessage.ToString());
	    }

	    /// <summary>
	    /// The text is formatted with the invariant culture only when args is non-null; otherwise
	    /// format is used as-is, so its braces are not parsed.
	    /// </summary>
	    public override void TraceEvent(TraceEventCache eventCache, string source,
	                                    TraceEventType eventType, int id,
	                                    string format, params object[] args)
	    {
	        if (Filter != null)
	            if (!Filter.ShouldTrace(eventCache, source, eventType, id, format, args, null, null))
	                return;
	        
	        Dictionary<string, object> logDic = new Dictionary<string, object>();

	        // Header keys go in first; WriteEscaped adds "Escaped" only when the message is
	        // non-null.
	        WriteHeader(source,eventType, id, eventCache, logDic);


	        string message;
	        if (args != null)
	            message = string.Format(CultureInfo.InvariantCulture, format, args);
	        else
	            message = format;
	        WriteEscaped(message,logDic);
	        FenrelorEventTrace._instance.TraceLog(logDic);
	    }

	    public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType,
	                                    int id, string message)
	    {
	        if (Filter != null)
	            if (!Filter.ShouldTrace(eventCache, source, eventType, id, message, null, null, null))
	                return;

	        Dictionary<string, object> logDic = new Dictionary<string, object>();

	        WriteHeader(source, eventType, id, eventCache, logDic);

	        WriteEscaped(message,logDic);
	        FenrelorEventTrace._instance.TraceLog(logDic);
	    }

	    /// <summary>
	    /// No Filter check here. A null object still produces a "TraceData" entry, holding an empty
	    /// map.
	    /// </summary>
	    public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType,
	                                   int id, object data)
	    {

	        Dictionary<string, object> logDic = new Dictionary<string, object>();

	        WriteHeader(source, eventType, id, eventCache, logDic);

	        Dictionary<string, object> dataElem = new Dictionary<string, object>();
	        if (data != null)
	        {
	            dataElem.Add("DataItem",data);
	        }
	        logDic.Add("TraceData",dataElem);
	        FenrelorEventTrace._instance.TraceLog(logDic);
	    }

	    /// <summary>
	    /// Null items are dropped, so data {a, null, b} is reported as DataItem [a, b].
	    /// </summary>
	    public override void TraceData(TraceEventCache eventCache, string source,
	                                   TraceEventType eventType, int id, params object[] data)
	    {
	        if (Filter != null)
	            if (!Filter.ShouldTrace(eventCache, source, eventType, id, null, null, null, data))
	                return;

	        Dictionary<string, object> logDic = new Dictionary<string, object>();

	        WriteHeader(source, eventType, id, eventCache, logDic);

	        Dictionary<string, object> dataElem = new Dictionary<string, object>();
	        List<object> dataElemList = new List<object>();
	        if (data != null)
	        {
	            for (int i = 0; i < data.Length; i++)
	            {
	                if (data[i] != null)
	                    dataElemList.Add(data[i]);
	            }
	        }

	        dataElem.Add("DataItem",dataElemList);
	        logDic.Add("TraceData", dataElem);
	        FenrelorEventTrace._instance.TraceLog(logDic);
	    }

	    /// <summary>
	    /// The header also carries the related activity id in "B" format, the GUID in braces. No
	    /// Filter check is made.
	    /// </summary>
	    public override void TraceTransfer(TraceEventCache eventCache, string source, int id, string message,
	                                       System.Guid relatedActivityId)
	    {

	        Dictionary<string, object> logDic = new Dictionary<string, object>();
	        WriteHeader(source, TraceEventType.Transfer, id, eventCache, relatedActivityId, logDic);
	        WriteEscaped(message,logDic);
	        FenrelorEventTrace._instance.TraceLog(logDic);
	    }

	    private void WriteHeader(string source, TraceEventType eventType, int id,
	                             TraceEventCache eventCache, System.Guid relatedActivityId,
	                             Dictionary<string, object> logDic)
	    {
	        WriteStartHeader(source, eventType, id, eventCache, logDic);

	        logDic.Add("RelatedActivityID",relatedActivityId.ToString("B"));
	    }

	    private void WriteHeader(string source, TraceEventType eventType, int id, 
	                             TraceEventCache eventCache,
	                             Dictionary<string, object> logDic)
	    {
	        WriteStartHeader(source, eventType, id, eventCache, logDic);
	    }

	    /// <summary>
	    /// Fills the fields every event shares. "Type" is always 3, and "SubType" is the
	    /// TraceEventType name.
	    /// </summary>
	    private void WriteStartHeader(string source, TraceEventType eventType, int id, 
	                                  TraceEventCache eventCache,
	                                  Dictionary<string, object> logDic)
	    {
	        // The cast makes negative ids unsigned: -1 is reported as "4294967295".
	        logDic.Add("EventID", ((uint)id).ToString(CultureInfo.InvariantCulture));
	        logDic.Add("Type", 3);

	        logDic.Add("SubType", eventType.ToString());

	        int etype = (int)eventType;
	        // The level is the enum's integer kept within 0–255: Verbose gives "16", while
	        // Transfer (4096) is cut to "255".
	        if (etype > 0xFF) etype = 0xFF;
	        else if (etype < 0) etype = 0;

	        logDic.Add("Level", etype.ToString(CultureInfo.InvariantCulture));
	        if (eventCache != null)
	        {
                // "o" is the round-trip ISO 8601 form. Write, WriteLine and Fail pass a null
                // cache, so they always fall to the current time below.
                logDic.Add("TimeCreated", eventCache.DateTime.ToString("o", CultureInfo.InvariantCulture));
	        }
	        else
	        {
                logDic.Add("TimeCreated", System.DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
	        }
	        // The source can be null (the string TraceEvent forwards whatever source it receives);
	        // Dictionary accepts null values.
	        logDic.Add("Source", source);
	        logDic.Add("Computer", machineName);

	    }

	    /// <summary>
	    /// XML-escapes the message. ich marks the start of the run not yet copied: for "a&lt;b" the
	    /// code copies "a", appends "&amp;lt;", moves ich past '&lt;', and the final Append adds
	    /// "b", giving "a&amp;lt;b".
	    /// </summary>
	    private void WriteEscaped(string str,Dictionary<string, object> logDic)
	    {
	        if (str == null)
	            return;
	        StringBuilder outStr = new StringBuilder();

	        int ich = 0;
	        for (int ichT = 0; ichT < str.Length; ichT++)
	        {
	            switch (str[ichT])
	            {
	                case '<':
	                    outStr.Append(str.Substring(ich, ichT - ich));
	                    outStr.Append("&lt;");
	                    ich = ichT + 1;
	                    continue;

	                case '>':
	                    outStr.Append(str.Substring(ich, ichT - ich));
	                    outStr.Append("&gt;");
	                    ich = ichT + 1;
	                    continue;

	                case '&':
	                    outStr.Append(str.Substring(ich, ichT - ich));
	                    outStr.Append("&amp;");
	                    ich = ichT + 1;
	                    continue;

	                case '"':
	                    outStr.Append(str.Substring(ich, ichT - ich));
	                    outStr.Append("&quot;");
	                    ich = ichT + 1;
	                    continue;

	                case '\'':
	                    outStr.Append(str.Substring(ich, ichT - ich));
	                    outStr.Append("&apos;");
	                    ich = ichT + 1;
	                    continue;

	                case '\r':
	                    outStr.Append(str.Substring(ich, ichT - ich));
	                    outStr.Append("&#xD;");
	                    ich = ichT + 1;
	                    continue;

	                case '\n':
	                    outStr.Append(str.Substring(ich, ichT - ich));
	                    outStr.Append("&#xA;");
	                    ich = ichT + 1;
	                    continue;
	            }

	        }

	        outStr.Append(str.Substring(ich, str.Length - ich));
            logDic.Add("Escaped",outStr.ToString());
	    }
	    /// <summary>
	    /// Builds "key":value, with a trailing comma; the key and value are inserted as-is, so
	    /// string values are not quoted.
	    /// </summary>
	    private string writeJsonItem(string key,object value)
	    {
	        StringBuilder outStr = new StringBuilder();
	        outStr.Append("\"" + key + "\":");
	        outStr.Append(value);
	        outStr.Append(",");
	        return outStr.ToString();
	    }
	}
}
