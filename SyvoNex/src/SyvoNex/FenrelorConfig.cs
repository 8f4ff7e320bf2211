/*
 * Settings the tracker replaces at runtime: a config stamp, the number of worker ticks between
 * maintenance passes, and a trace listener with its switch.
 */
using System.Diagnostics;

namespace SyvoNex
{
	public class FenrelorConfig
	{
		public long ConfigCreateTime;
		public int TimeSlot=30;

        public TraceListener myListener = new FenrelorWriterListener();
        public SourceSwitch mySwitch = new SourceSwitch("FenrelorVR") { Level = SourceLevels.All};
        public FenrelorConfig()
		{
		}
	}
}
