/*
 * Records usage events (plain, timed, counted and log messages) and sends each one through
 * AddEvent. AddEvent turns the event into JSON, encrypts it with AES-CBC, encodes it in Base64 and
 * hands it to a batch or real-time consumer. A single eager instance exists; its constructor loads
 * the saved config, starts a background worker and starts the $SystemDuration timer. The worker
 * wakes every 500 ms. Every TimeSlot ticks it prunes old cache files, tests the server, reloads
 * cached lines into the message queue and may swap in a server-supplied config. On each tick it
 * then either uploads one queued message or writes the whole queue to disk. Shared dictionaries
 * and the queue are each guarded by their own LockObjects lock, and ShutDownQuik emits any pending
 * counts and timers before it stops the worker.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.IO;
using NorlaNix.TraceUtils;
using SyvoNex.Utils;
using SyvoNex.Consumers;

namespace SyvoNex
{
    public class FenrelorEventTrace
    {
        /// <summary>
        /// Built when the type is first used, so the first access also starts the worker thread and
        /// the $SystemDuration timer.
        /// </summary>
        public static readonly FenrelorEventTrace _instance = new FenrelorEventTrace();


		private string projectName;
        public string ProjectName
        {
            get { return projectName; }
            // The name is stored before Track runs, so every assignment emits one $DevInfo event
            // that already carries the new project name.
            set { 
                projectName = value;
                Dictionary<string, object> devInfo = UnityUtils.GetDevicesInfo();
                this.Track("$DevInfo", devInfo);
            }
        }   
        private string distinctId;
		private Thread messageHandle;
		private bool threadContinue;
		private string initTime;

		/// <summary>
		/// Sent as "userID" in every event; it stays empty until a caller sets it.
		/// </summary>
		private string userID="";

        public string DistingctId
        {
            get { return distinctId; }
            set { distinctId = value; }
        }

        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }


        public FenrelorConfig fenrelorConfig = new FenrelorConfig();

        public string processName;
		public int sleepCount;

        /// <summary>
        /// Raw message lines waiting for upload, guarded by LockObjects.queueLock. putMessage and
        /// File2Queue add to it; Queue2Server removes one line per call and Queue2File empties it.
        /// </summary>
        private Queue<string> messageQueue = new Queue<string>();
		/// <summary>
		/// Plain key/value store behind PutValue, GetValue and DeleteValue, guarded by
		/// LockObjects.valueLock.
		/// </summary>
		private Dictionary<string,object> valueDictionary = new Dictionary<string,object>();
		/// <summary>
		/// Maps an event name to the DateTime its timer started; guarded by LockObjects.timeLock.
		/// </summary>
		private Dictionary<string,object> timeDictionary = new Dictionary<string,object>();
		/// <summary>
		/// Maps an event name to a boxed int counter; guarded by LockObjects.countLock.
		/// </summary>
		private Dictionary<string,object> countDictionary = new Dictionary<string,object>();

        /// <summary>
        /// Created through Activator on every server test, config fetch and upload, so each of
        /// those calls gets a fresh IDataReport.
        /// </summary>
        private Type reportType = typeof(HttpReport);

		/// <summary>
		/// AddEvent sends through realTimeConsumer when isRealTime is set and through batchConsumer
		/// otherwise.
		/// </summary>
		private readonly SyvoNex.Consumers.Consumer batchConsumer;
        private readonly SyvoNex.Consumers.Consumer realTimeConsumer;
        
        public void Track(string eventName, Dictionary<string,object> properties, bool isRealTime = false)
        {
            this.AddEvent(distinctId, null, "track", eventName, projectName, properties,isRealTime,userID);

		}

        /// <summary>
        /// Works as a toggle. The first call for a name only records the start time. The next call
        /// adds "$HoldTime" (elapsed milliseconds as a string), emits a trackTime event and clears
        /// the timer; for example, two calls 1.5 s apart give "1500" or a little more. The caller's
        /// dictionary is changed in place, and Add throws if it already holds "$HoldTime".
        /// </summary>
        public void TrackTime(string eventName, Dictionary<string, object> properties = null, bool isRealTime = false)
        {
            FenrelorEventConsts.WriteLog("TrackTime:" + eventName);
            lock (LockObjects.timeLock) {
				if (!timeDictionary.ContainsKey (eventName)) {
					timeDictionary.Add (eventName, DateTime.Now);
					FenrelorEventConsts.WriteLog("TrackTime2:" + eventName);
                    return;
				}
				if (properties == null) {
					properties = new Dictionary<string, object>();
				}

				TimeSpan holdTime = DateTime.Now - (DateTime)timeDictionary [eventName];
				properties.Add("$HoldTime",holdTime.TotalMilliseconds.ToString());
				timeDictionary.Remove (eventName);
                this.AddEvent(distinctId, null, "trackTime", eventName, projectName, properties, isRealTime, userID);

                FenrelorEventConsts.WriteLog(LitJson.JsonMapper.ToJson(properties));
			}
		}

		/// <summary>
		/// Returns the whole milliseconds since the timer started (the fraction is cut off) or 0 if
		/// none is running; remove stops the timer without emitting an event.
		/// </summary>
		public int  GetTimeSpan(string eventName,bool remove){
			lock (LockObjects.timeLock) {
				if (timeDictionary.ContainsKey (eventName)) {
					TimeSpan holdTime = DateTime.Now - (DateTime)timeDictionary [eventName];
					 int holdTimeInt = (int)holdTime.TotalMilliseconds;
					if (remove) {
						timeDictionary.Remove(eventName);
					}
					return holdTimeInt;
				} else {
					return 0;
				}

			}
		}
		

		/// <summary>
		/// The first call stores inc and later calls add to it, so TrackCount("x"), TrackCount("x")
		/// and TrackCount("x", 3) leave 5. A negative inc lowers the count.
		/// </summary>
		public void TrackCount(string eventName,int inc = 1)
		{
			lock (LockObjects.countLock) {
				if (countDictionary.ContainsKey (eventName)) {
					countDictionary [eventName] = ((int)countDictionary [eventName]) + inc;
				} else {
					countDictionary [eventName] = inc;
				}

			}
		}

        /// <summary>
        /// Emits the current count as "$Count" and removes the counter, or reports 0 if none
        /// exists. The indexer overwrites any "$Count" the caller passed. AddEvent runs after
        /// countLock is released.
        /// </summary>
        public void EndCount(string eventName, Dictionary<string, object> properties = null, bool isRealTime = false)
        {
            if (properties == null)
            {
                properties = new Dictionary<string, object>();
            }
            lock (LockObjects.countLock) {
				if (countDictionary.ContainsKey (eventName)) {
					properties ["$Count"] = countDictionary [eventName];
					countDictionary.Remove (eventName);
				} else {
					properties ["$Count"] = 0;
				}

			}
            this.AddEvent(distinctId, null, "trackCount", eventName, projectName, properties, isRealTime, userID);
		}

		/// <summary>
		/// Reads a counter without emitting anything; an unknown name returns 0, the same as a
		/// counter at zero.
		/// </summary>
		public int GetCount(string eventName,bool remove = false)
		{
			lock (LockObjects.countLock) {
				if (countDictionary.ContainsKey (eventName)) {
					int ret = (int)countDictionary [eventName];
					if (remove) {
						countDictionary.Remove (eventName);
					}
					
					return ret;
				} else {
					return 0;
				}

			}
		}
        public void TrackTimeAuto(string eventName)
        {

        }
        public void TrackCountAudo(string eventName)
        {

        }
        public void EndCountAudo()
        {

        }
        /// <summary>
        /// The order matters: the consumers must exist before the TrackTime call at the end. The
        /// config is loaded before the worker reads TimeSlot. distinctId comes from the MAC
        /// address.
        /// </summary>
        private FenrelorEventTrace()
        {
            processName = Process.GetCurrentProcess().ProcessName;
			projectName = processName;
            initTime = DateTime.Now.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
            this.distinctId = UnityUtils.GetMac();

            this.batchConsumer = new BatchConsumer(100);
            this.realTimeConsumer = new RealTimeConsumer();

            try
            {
                // A missing or unreadable file, or any throw from CreateConfig, leaves the default
                // FenrelorConfig in place.
                SharpConfig.Configuration cfg= SharpConfig.Configuration.LoadFromFile(FenrelorEventConsts.ConfigFilePath);
                
                fenrelorConfig = CreateConfig(cfg);
            }catch (Exception)
            {
            }
            // Set before Start so the worker's loop runs from its first check; ShutDownQuik clears
            // it to end the loop.
            threadContinue = true;

			messageHandle= new Thread(ThreadHandler);
			messageHandle.IsBackground = true;
			messageHandle.Start();

			// The first TrackTime call only starts the timer; ShutDownQuik's call reports the
			// session length.
			TrackTime("$SystemDuration");
        }

        /// <summary>
        /// Reads the General, Listener and SourceSwitch sections and throws on any missing or
        /// unparsable value, which callers catch so the previous config stays. The switch name
        /// comes from the SourceSwitch section, but its level comes from the Listener section's
        /// Level key.
        /// </summary>
        FenrelorConfig CreateConfig(SharpConfig.Configuration cfg)
        {
            FenrelorConfig newCfg = new FenrelorConfig();
            
            newCfg.ConfigCreateTime = Int64.Parse( cfg["General"]["ConfigCreateTime"].StringValue);
            newCfg.TimeSlot = cfg["General"]["TimerSlog"].IntValue;

            // Passing true makes an unknown type name throw rather than return null.
            Type myListenerType = System.Type.GetType(cfg["Listener"]["type"].StringValue, true);
            if (myListenerType.IsAbstract || !typeof(TraceListener).IsAssignableFrom(myListenerType))
            {
                throw new InvalidOperationException("Listener type must be a TraceListener: " + myListenerType.FullName);
            }
            // Activator passes initializeData and then name, so the listener type needs a
            // constructor taking two strings.
            newCfg.myListener = (TraceListener)Activator.CreateInstance(myListenerType,new object[]{cfg["Listener"]["initializeData"].StringValue,cfg["Listener"]["name"].StringValue});

            newCfg.mySwitch = new SourceSwitch(cfg["SourceSwitch"]["name"].StringValue);
            newCfg.mySwitch.Level = (SourceLevels)Enum.Parse(typeof(SourceLevels), cfg["Listener"]["Level"].StringValue);

            return newCfg;
        }
		private void ThreadHandler(){
			// Starting at TimeSlot makes the first tick run the maintenance pass at once: 30
			// becomes 31 after the increment, which is at least 30.
			sleepCount = fenrelorConfig.TimeSlot;
            while (threadContinue)
            {
                Thread.Sleep(500);
                if (!threadContinue)
                {
                    break;
                }
                // With the default TimeSlot of 30 and a 500 ms sleep, maintenance runs about every
                // 15 s, plus the time the work itself takes.
                if ((++this.sleepCount) >= fenrelorConfig.TimeSlot)
				{
					// Expired cache files are deleted before File2Queue runs, so they are never
					// reloaded.
					CleanUpCache(FenrelorEventConsts.DirectoryPath);

                    //test server
                    if (TestReportServer(FenrelorEventConsts.timeOut))
                    {
                        //read from file
                        File2Queue(FenrelorEventConsts.DirectoryPath);

                        //get server config
                        string cfgStr = GetConfigStr(FenrelorEventConsts.timeOut);

                        // Only a non-empty reply replaces the config, and it is saved to
                        // ConfigFilePath so the constructor loads it on the next start. If
                        // CreateConfig throws, neither the swap nor the save happens.
                        if (cfgStr != null && cfgStr != "")
                        {
                            
                            try{
                                SharpConfig.Configuration cfg = SharpConfig.Configuration.LoadFromString(cfgStr);
                                
                                fenrelorConfig = CreateConfig(cfg);
                                cfg.SaveToFile(FenrelorEventConsts.ConfigFilePath);
                            }catch(Exception)
                            {
                            }

                        }
                    }
                    else
                    {
                        FenrelorEventConsts.WriteLog("fail to connect...");
                    }

					// Reset whether or not the server was reachable, so the next pass waits a full
					// TimeSlot.
					this.sleepCount = 0;
				}

                lock (LockObjects.queueLock)
                {
                    // The emptiness check is made under the lock; with nothing queued the tick
                    // ends here.
                    if (messageQueue.Count == 0)
                        continue;
                }

                // A reachable server gets one message per tick. Otherwise the whole queue is
                // written to disk and comes back through File2Queue later.
                if (TestReportServer(FenrelorEventConsts.timeOut))
                {
                    FenrelorEventConsts.WriteLog("Queue2Server in Thread");
                    Queue2Server();
                }
                else
                {
                    FenrelorEventConsts.WriteLog("Queue2File in Thread");
                    Queue2File(FenrelorEventConsts.DirectoryPath);
                }
            }
            FenrelorEventConsts.WriteLog("exit thread");
		}

        private delegate string GetConfigStrDelegate();

        private string GetConfigStr(int waitTime = 3000)
        {
            return GetConfigStr1();
        }
        /// <summary>
        /// Fetches config text tagged with the current ConfigCreateTime. Any exception returns
        /// null, and an empty reply is also turned into null, so the caller sees either null or
        /// non-empty text.
        /// </summary>
        private string GetConfigStr1()
        {
            IDataReport rp = (IDataReport)Activator.CreateInstance(reportType);
            
            string configStr=null;
            try
            {
                rp.Init();

                configStr = rp.GetConfig(fenrelorConfig.ConfigCreateTime);

                rp.Close();
            }
            catch
            {
                rp.Close();
                return null;
            }
            if (configStr==null || configStr.Length==0)
            {
                return null;
            }
            return configStr;
        }
        public delegate bool TestReportServerDeletate();

        public bool TestReportServer(int waittime = 3000)
        {
            return TestReportServer1();
        }
        /// <summary>
        /// The server counts as reachable when Init succeeds. Close runs in finally either way, so
        /// an exception from Close itself reaches the caller.
        /// </summary>
        private bool TestReportServer1()
        {
            IDataReport rp = (IDataReport)Activator.CreateInstance(reportType);
            try
            {

                rp.Init();

            }
            catch
            {
                return false;

            }
            finally
            {
                rp.Close();
            }
            return true;
        }

        /// <summary>
        /// Flushes the batch consumer first. With a reachable server it reloads cached files and
        /// uploads one queued message; otherwise it writes the whole queue to disk.
        /// </summary>
        void DoLastThing()
		{
			batchConsumer.flush();
			
            if(TestReportServer(FenrelorEventConsts.timeOut))
			{
				File2Queue(FenrelorEventConsts.DirectoryPath);
				Queue2Server();
			}
			else
			{
				Queue2File(FenrelorEventConsts.DirectoryPath);
			}
        }

        /// <summary>
        /// Only the existence check uses filePath; the listing always reads
        /// FenrelorEventConsts.DirectoryPath.
        /// </summary>
        public void CleanUpCache(string filePath,int days=7)
        {
            if (!Directory.Exists(filePath))
                return;
            DirectoryInfo folder = new DirectoryInfo(FenrelorEventConsts.DirectoryPath);
            foreach (FileInfo file in folder.GetFiles())
            {
                if (file.Name.EndsWith(FenrelorEventConsts.LocalCacheSuffix))
                {
                    try
                    {
                        // The date is read from fixed positions in the file name: year at 18–21,
                        // month at 23–24, day at 26–27. A name that is too short or not numeric
                        // there throws, and the catch skips that file.
                        int year = int.Parse(file.Name.Substring(18, 4));
                        int month = int.Parse(file.Name.Substring(23, 2));
                        int day = int.Parse(file.Name.Substring(26, 2));
                        DateTime fileDate = new DateTime(year, month, day);
                        DateTime now = DateTime.Now.ToLocalTime();
                        TimeSpan spanDay = now.Subtract(fileDate);
                        
                        // Days counts whole elapsed days from midnight of the file's date. With
                        // the default of 7, a file dated seven days ago gives 7 days and some
                        // hours, so it is deleted.
                        if (spanDay.Days >= days)
                        {
                            file.Delete();
                        }

                    }
                    catch (System.Exception)
                    {

                    }
                }
            }
        }
        /// <summary>
        /// Loading stops once the queue holds at least MaxQueueCout entries, but each file is
        /// loaded whole, so the queue can end above that limit. The file is read under fileLock and
        /// queued under queueLock, and the two locks are never held together.
        /// </summary>
        public void File2Queue(string filePath){
            FenrelorEventConsts.WriteLog("File2Queue");
            if (!Directory.Exists(filePath))
                    return;
			List<String> fileMsgList = null;
            DirectoryInfo folder = new DirectoryInfo(FenrelorEventConsts.DirectoryPath);
            foreach (FileInfo file in folder.GetFiles())
            {
                lock (LockObjects.queueLock)
                {
                    if (messageQueue.Count >= FenrelorEventConsts.MaxQueueCout)
                        return;
                }
                if (file.Name.EndsWith(FenrelorEventConsts.LocalCacheSuffix))
                {
                    lock (LockObjects.fileLock)
                    {
                        fileMsgList = FileUtils.ReadLines(file.FullName,true);
                    }
                    lock (LockObjects.queueLock)
                    {
                        foreach (string fileMsg in fileMsgList)
                        {
                            messageQueue.Enqueue(fileMsg);
                        }
                    }
                    fileMsgList=null;
                }
            }
            

		}


		/// <summary>
		/// Takes only the oldest message. Messages of four characters or fewer are dropped. If
		/// Report throws, the line is appended back to the cache directory so a later File2Queue
		/// can queue it again.
		/// </summary>
		private void Queue2Server()
		{
            FenrelorEventConsts.WriteLog("Queue2Server");
			string trackLogMsg = null;
            IDataReport rp = (IDataReport)Activator.CreateInstance(reportType);

            lock (LockObjects.queueLock)
			{
				if (messageQueue.Count == 0){
					return;
				}
				trackLogMsg = messageQueue.Dequeue();
			}
			if (trackLogMsg == null || trackLogMsg.Length <= 4)
			{
				return;
			}
			try{
                rp.Report(trackLogMsg);
			}catch(Exception e){
                FenrelorEventConsts.WriteLog(e.ToString());
				lock(LockObjects.fileLock){
					FileUtils.WriteLog(FenrelorEventConsts.DirectoryPath,trackLogMsg + "\n");
				}
			}
            FenrelorEventConsts.WriteLog("Queue2Serverend");
			rp.Close();
		}
		/// <summary>
		/// Joins all non-empty messages with newlines and clears the queue under queueLock, then
		/// writes the text under fileLock. Any exception is swallowed.
		/// </summary>
		private void Queue2File(string filePath)
		{
            FenrelorEventConsts.WriteLog("Queue2File");
            try
            {
				string allMsg = "";
                lock (LockObjects.queueLock)
				{
					foreach(string tmpMsg in messageQueue){
						// Both sides of the non-short-circuit & are plain comparisons, so null and
						// empty entries are skipped without throwing.
						if(tmpMsg != null & tmpMsg != ""){
                            allMsg += tmpMsg;
							allMsg+="\n";
						}
					}
                    messageQueue.Clear();
				}

                lock (LockObjects.fileLock)
				{
                    FileUtils.WriteLog(filePath, allMsg);
				}
				
            }
            catch (Exception)
            {
				
            }
		}
		

        /// <summary>
        /// Add throws on a key that is already present; AddEvent always passes an empty target, so
        /// keys from one source dictionary never clash.
        /// </summary>
        static void AddAll(Dictionary<string, object> target,Dictionary<string, object>  source) {
            foreach (KeyValuePair<string, object> kv in source)
            {
                target.Add(kv.Key, kv.Value);
            }
        }

        /*
	        正常统计事件
	        @distinctID 用户ID
	        @originDistinctID:追踪唯一ID
	        @actionType:事件类型
	        @eventName:事件名称
	        @properties:用户属性
	    */

        private void AddEvent(String distinctID, String originDistinceID, String actionType, String eventName, String eventProject, Dictionary<string, object> properties,bool IsRealTime,String userID)
        {

            // The caller's properties are copied so later changes to that dictionary (Main reuses
            // one) cannot alter an event already built.
            Dictionary<string, object> realProperties = new Dictionary<string, object>();
            
            if (properties != null)
            {
                AddAll(realProperties, properties);
            }
            
            Dictionary<string, object> messageJsonDic = new Dictionary<string, object>();
            messageJsonDic.Add("type", actionType);
            // Local time in yyyy/MM/dd HH:mm:ss; initTime below uses the same format and marks
            // when the tracker started.
            messageJsonDic.Add("time", DateTime.Now.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss"));
            messageJsonDic.Add("project", eventProject);
            messageJsonDic.Add("initTime", initTime);

            // A null id falls back to the MAC address, the same value the constructor uses for
            // distinctId.
            if (distinctID == null)
            {
                distinctID = UnityUtils.GetMac();
            }
            messageJsonDic.Add("distinct_id", distinctID);
            messageJsonDic.Add("userID", userID);

            messageJsonDic.Add("properties", realProperties);

            // Only track_signup adds "original_id". The shown callers pass track, trackTime,
            // trackCount or trackLog, so they get "event" alone.
            if (actionType.Equals("track_signup"))
            {
                messageJsonDic.Add("event", eventName);
                messageJsonDic.Add("original_id", originDistinceID);
            }
            else
            {
                messageJsonDic.Add("event", eventName);
            }

            string messageStr = LitJson.JsonMapper.ToJson(messageJsonDic);
            if (messageStr == null || messageStr.Length <= 0)
            {
                return;
            }
            //Encrypt
            byte[] RJKey = System.Text.Encoding.UTF8.GetBytes("KEY_PLACEHOLDER_");
            // Key and IV are the UTF-8 bytes of fixed strings; CreateEncryptor needs each to be 16
            // bytes to match the 128-bit key and block sizes set below.
            byte[] RJKeyIV = System.Text.Encoding.UTF8.GetBytes("IV_PLACEHOLDER__");
            byte[] messageBytes = System.Text.Encoding.UTF8.GetBytes(messageStr);
            //加密后的字符串
            string jsonCipherStr = null;
            System.Security.Cryptography.Rijndael rijndaelAlg = System.Security.Cryptography.Rijndael.Create();
            rijndaelAlg.BlockSize = 128;
            rijndaelAlg.KeySize = 128;
            rijndaelAlg.Mode = System.Security.Cryptography.CipherMode.CBC;
            // ISO10126 padding fills the final block with random bytes followed by a length byte.
            rijndaelAlg.Padding = System.Security.Cryptography.PaddingMode.ISO10126;
            using (MemoryStream mStream = new MemoryStream())
            {
                using (System.Security.Cryptography.CryptoStream cStream = new System.Security.Cryptography.CryptoStream(
                    mStream, rijndaelAlg.CreateEncryptor(RJKey, RJKeyIV),
                    System.Security.Cryptography.CryptoStreamMode.Write))
                {
                    cStream.Write(messageBytes, 0, messageBytes.Length);
                    // FlushFinalBlock writes the padded last block into mStream before ToArray
                    // reads it; without it the ciphertext would lack its final block.
                    cStream.FlushFinalBlock();
                    // Base64 turns the ciphertext into text that the consumers' string-based send
                    // accepts.
                    jsonCipherStr = Convert.ToBase64String(mStream.ToArray());
                }
            }
            rijndaelAlg.Clear();


            messageStr = jsonCipherStr;
            

            if (IsRealTime)
            {
                realTimeConsumer.send(messageStr);
            }else{
				batchConsumer.send(messageStr);
			}
        }

		public void Flush(){
			
		}

        public void ShutDown()
        {
            ShutDownQuik();
            
        }

        /// <summary>
        /// TrackTime runs before the threadContinue check. The first shutdown therefore reports
        /// $SystemDuration, while a later call restarts that timer and then returns.
        /// </summary>
        public void ShutDownQuik()
        {
            FenrelorEventConsts.WriteLog("enter shutdown");
            this.TrackTime("$SystemDuration");
			if (!threadContinue) {
				return;
			}
			
			// Pending counters are sent as real-time trackCount events so they bypass the batch
			// consumer, then cleared.
			lock (LockObjects.countLock) {
				foreach (KeyValuePair<string,object> kv in countDictionary) {
					Dictionary<string,object> properties = new Dictionary<string,object>();
					properties ["$Count"] = countDictionary[kv.Key];
					this.AddEvent(distinctId,null,"trackCount",kv.Key,projectName,properties,true,userID);
				}
				countDictionary.Clear ();
			}

			// Running timers are reported the same way, with their elapsed milliseconds as
			// "$HoldTime", then cleared.
			lock(LockObjects.timeLock){
				
				foreach (KeyValuePair<string,object> kv in timeDictionary) {
					Dictionary<string,object> properties = new Dictionary<string,object>();
					
					TimeSpan holdTime = DateTime.Now - (DateTime)timeDictionary [kv.Key];
					properties.Add("$HoldTime",holdTime.TotalMilliseconds.ToString());

					this.AddEvent(distinctId,null,"trackTime",kv.Key,projectName,properties,true,userID);
				}
				timeDictionary.Clear ();
			}

            // Writing the queue to disk lets File2Queue reload the messages on a later run.
            Queue2File(FenrelorEventConsts.DirectoryPath);

			if(messageHandle!=null&&(messageHandle.ThreadState&System.Threading.ThreadState.Aborted) != 0){
                messageHandle.Abort();
			}
			// The worker reads this after each 500 ms sleep, so it exits within about one tick. As
			// a background thread it does not keep the process alive.
			threadContinue = false;

            
        }

		/// <summary>
		/// The entry point for FenrelorWriterListener: every trace call becomes a real-time
		/// trackLog event named LogMessage.
		/// </summary>
		public void TraceLog(Dictionary<string,object> props)
		{
			this.AddEvent(distinctId,null,"trackLog","LogMessage",projectName,props,true,userID);
		}

		/*
		 * message queue operation
		 */
		public void putMessage(string message){
			lock (LockObjects.queueLock) {
				messageQueue.Enqueue (message);
			}
		}
		/// <summary>
		/// The whole list is queued under one lock, so its messages stay together in order. A null
		/// list throws.
		/// </summary>
		public void putMessage(List<string> messageList){
			lock (LockObjects.queueLock) {
				foreach(string message in messageList){
					messageQueue.Enqueue (message);
				}
				return;
			}
		}


		/*
		 * value dictionary operation
		 */
		public bool ContainsKey(string key){
			// Reads without valueLock; PutValue calls it while already holding that lock.
			return valueDictionary.ContainsKey (key);
		}
		/// <summary>
		/// Replaces any existing value and always returns true. DeleteValue takes valueLock again,
		/// which is allowed because Monitor locks are reentrant.
		/// </summary>
		public bool PutValue(string key,object value){
			lock (LockObjects.valueLock) {
				if (this.ContainsKey (key)) {
					this.DeleteValue (key);
				}
				valueDictionary.Add(key,value);
				return true;
			}
		}
		/// <summary>
		/// A missing key and a stored null both return null.
		/// </summary>
		public object GetValue(string key){
			lock (LockObjects.valueLock) {
				if (valueDictionary.ContainsKey (key)) {
					return valueDictionary[key];
				} else {
					return null;
				}
			}
		}
		/// <summary>
		/// Returns the removed value, or null if the key was absent.
		/// </summary>
		public object DeleteValue(string key){
			lock (LockObjects.valueLock) {
				object retObject = null;
				if (valueDictionary.ContainsKey (key)) {
					retObject = valueDictionary[key];
					valueDictionary.Remove (key);
				}
				return retObject;
			}
		}

		public static void Main(String[] args)
		{
			// Touching the instance runs the constructor, which starts the worker and the session
			// timer.
			FenrelorEventTrace trace = FenrelorEventTrace._instance;

            // This assignment already emits the $DevInfo event.
            trace.ProjectName = "ElectriceCurrentBar";

            Dictionary<string, object> props = new Dictionary<string, object>();
            props.Add("value", 1);

            // Sends ten "Test" events 500 ms apart, about one worker tick each, then shuts down.
            for (int a = 0; a < 10; a++ )
            {
                trace.Track("Test", props);
                Thread.Sleep(500);
            }

            trace.ShutDownQuik();
		}
    }
}
