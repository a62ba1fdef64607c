// Stand-in for the Trackerbird usage-analytics client (Trackerbird_4_0_1.TBClass): a plain
// stand-in that records and sends nothing. Each call returns at once, so the program runs the
// same with no analytics service.
namespace Trackerbird_4_0_1
{
    public class TBClass
    {
        public void EventTrack(string category, string eventName, string sessionId, bool sync)
        {
        }

        public void EventTrackTxt(string category, string eventName, string eventValue, string sessionId = null, bool sync = false)
        {
        }

        public void Stop(bool sync)
        {
        }
    }
}
