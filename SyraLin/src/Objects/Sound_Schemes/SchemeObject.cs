/*
 * Holds one sound scheme as public fields: a name, an index, a selection flag and one string per
 * event sound, with no logic of its own.
 */
using System.Resources;

namespace SyraLin.Objects.Sound_Schemes
{
    public class SchemeObject
    {
        public int index;
        public bool selected;
        public string name;
        public string incomingsound;
        public string outgoingsound;
        public string entersound;
        public string exitsound;
        public string callsound;
        public string callbacksound;
        public string savedtofolder;
        public string webvisitorsound;
    }
}
