/*
 * Pairs a channel string with its CHANNEL_TYPE, and the only constructor overwrites both field
 * defaults.
 */
using WorkBench.Helpers;

namespace WorkBench.DataClasses
{
    public class ChannelProperties
    {
        public CHANNEL_TYPE chanType = CHANNEL_TYPE.NULL;
        public string channel = "";

        public ChannelProperties(CHANNEL_TYPE chanType, string channel)
        {
            this.chanType = chanType;
            this.channel = channel;
        }
    }
}
