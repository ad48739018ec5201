/*
 * Carries an ID string and an untyped payload object in public fields.
 */
namespace Yahoo
{
	public class ChatEventArgs
	{
		public string ID;
		public object Data;

		public ChatEventArgs(string _id, object _data)
		{
			ID = _id;
			Data = _data;
		}
	}
}
