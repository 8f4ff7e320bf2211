/*
 * Declares a three-step initialisation state and a struct wrapping one unsigned integer.
 */
namespace FFmpeg.AutoGen
{
    public enum init_state
    {
        AVLINK_UNINIT = 0,
        AVLINK_STARTINIT = 1,
        AVLINK_INIT = 2,
    }
    public struct size_t
    {
        public uint value;
    }
}
