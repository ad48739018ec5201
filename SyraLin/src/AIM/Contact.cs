/*
 * Represents a buddy-list entry built either from an SSI group and buddy record or from a bare
 * name. The identity properties read from those records when they are present and otherwise fall
 * back to the stored name, empty strings or zero. Presence and the ICQ flag are separate settable
 * state that start as Offline and false.
 */
using csammisrun.OscarLib;

namespace AIM
{
    public class Contact
    {
        private OscarPresence _Presence;
        private SSIGroup _Group;
        private string _name;

        private bool _IsICQ;

        private SSIBuddy BuddyDetails;

        /// <summary>
        /// _name stays null here, so Name depends only on the buddy record.
        /// </summary>
        public Contact(SSIGroup grp, SSIBuddy bdy)
        {
            _Group = grp;
            BuddyDetails = bdy;
            _Presence = OscarPresence.Offline;
            _IsICQ = false;
        }
        /// <summary>
        /// With no records, DisplayName and Group return empty strings, and GroupID and ID return
        /// 0.
        /// </summary>
        public Contact(string name)
        {
            _Group = null;
            _Presence = OscarPresence.Offline;
            _name = name;
            _IsICQ = false;
            BuddyDetails = null;
        }
        public OscarPresence Presence
        {
            get
            {
                return _Presence;
            }
            set
            {
                _Presence = value;
            }
        }

        public bool IsICQ
        {
            get
            {
                return _IsICQ;
            }
            set
            {
                _IsICQ = value;
            }
        }

        public string Name
        {
            get
            {
                if (BuddyDetails != null)
                    return BuddyDetails.Name;
                else
                    return _name;
            }
        }

        public string DisplayName
        {
            get
            {
                if (BuddyDetails != null)
                    return BuddyDetails.DisplayName;
                else
                    return "";
            }
        }

        public string Group
        {
            get
            {
                // The group name comes from _Group, but GroupID comes from the buddy record, so
                // these two can come from different sources.
                if (_Group != null)
                    return _Group.Name;
                else
                    return "";
            }
        }

        public ushort GroupID
        {
            get
            {
                if (BuddyDetails != null)
                    return BuddyDetails.GroupID;
                else
                    return 0;
            }
        }

        public ushort ID
        {
            get
            {
                if (BuddyDetails != null)
                    return BuddyDetails.ID;
                else
                    return 0;
            }
        }

    }
}
