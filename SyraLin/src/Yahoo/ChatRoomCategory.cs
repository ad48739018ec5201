/*
 * Downloads the chat room categories from a tab-separated web feed, and then the rooms in each
 * category. GetAllCategories must run first, because it creates the shared static WebClient and
 * adds the cookie header that RoomList reuses for its own request. Each category stores only an id
 * and a name. RoomList downloads the room list again on every read.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;

namespace Yahoo
{
    public class ChatRoomCategory
    {
        #region Member Variables
        
        string _id;

        string _name;

        /// <summary>
        /// This is null until GetAllCategories creates it. All categories share it, so each
        /// GetAllCategories call replaces the cookie that every later RoomList read sends.
        /// </summary>
        internal static WebClient client;

        #endregion

        #region Constructors

        private ChatRoomCategory(string id, string name)
        {
            _id = id;
            _name = name;
        }

        #endregion

        #region Property Accessors

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public ChatRoom[] RoomList
        {
            get
            {
                ArrayList list = new ArrayList();

                Stream stream = client.OpenRead("http://chat.yahoo.com/c/roomlist/feed.html?.rmcat=" + _id);
                StreamReader reader = new StreamReader(stream);

                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Only lines before the PRIVATE_ROOMS marker become rooms, and the
                    // PUBLIC_ROOMS header line itself is skipped.
                    if (line == "PUBLIC_ROOMS") continue;
                    if (line == "PRIVATE_ROOMS") break;
                    string[] elements = line.Split('\t');
                    // The fifth tab field lists comma-separated number:strength pairs. For
                    // example, 1:12,2:5 gives two rooms that share the second field as their name,
                    // with numbers 1 and 2 and strengths 12 and 5.
                    string[] roomdata = elements[4].Split(',');
                    foreach (string data in roomdata)
                    {
                        ChatRoom room = new ChatRoom();
                        room.Name = elements[1];
                        string[] rd = data.Split(':');
                        room.Number = int.Parse(rd[0]);
                        room.Strength = int.Parse(rd[1]);
                        list.Add(room);

                    }
                }
                reader.Close();
                stream.Close();

                ChatRoom[] rooms = new ChatRoom[list.Count];
                for (int x = 0; x < rooms.Length; x++)
                    rooms[x] = list[x] as ChatRoom;

                return rooms;
            }
        }
        #endregion

        #region Implementation of Statics

        public static ChatRoomCategory[] GetAllCategories(string cookie)
        {
            client = new WebClient();

            ArrayList list = new ArrayList();

            client.Headers.Add("Cookie", cookie);

            Stream stream = client.OpenRead("http://chat.yahoo.com/c/roomlist/catfeed.html");
            StreamReader reader = new StreamReader(stream);

            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string[] elements = line.Split('\t');
                // The first tab field is the id sent in room-list requests, and the third field is
                // the display name.
                list.Add(new ChatRoomCategory(elements[0], elements[2]));
            }
            reader.Close();
            stream.Close();

            ChatRoomCategory[] categories = new ChatRoomCategory[list.Count];
            for (int x = 0; x < categories.Length; x++)
                categories[x] = list[x] as ChatRoomCategory;

            return categories;
        }

        #endregion
    }
}
