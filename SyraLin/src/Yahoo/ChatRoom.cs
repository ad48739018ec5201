/*
 * Holds one room's name, number and strength, which are set through the properties and printed as
 * a single line by ToString.
 */
namespace Yahoo
{
    public class ChatRoom
    {
        string _name;
        int _number;
        int _strength; 

        #region Property Accessors

        /// <summary>
        /// Name of the ChatRoom.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Number of the Chat Room.
        /// </summary>
        public int Number
        {
            get
            {
                return _number;
            }
            set
            {
                _number = value;
            }
        }

        /// <summary>
        /// Number in room?
        /// </summary>
        public int Strength
        {
            get
            {
                return _strength;
            }
            set
            {
                _strength = value;
            }
        }

        #endregion

        #region Implementation of ToString()
        public override string ToString()
        {
            // Joins the name and number with a colon, then adds a tab and the strength: a room
            // Lobby with number 3 and strength 12 prints as Lobby:3, a tab, then 12.
            return string.Format("{0}:{1}\t{2}", _name, _number, _strength);
        }

        #endregion
    }
}
