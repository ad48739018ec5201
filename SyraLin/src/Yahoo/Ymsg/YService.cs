namespace Yahoo.Ymsg
{
	/// <summary>
	/// The service field of a YMSG packet header.
	/// </summary>
	public enum YService
	{
		LOGON = 0x01,
		LOGOFF = 0x02,
		ISAWAY = 0x03,
		ISBACK = 0x04,
		MESSAGE = 0x06,
		NEWMAIL = 0x0b,
		NEWCONTACT = 0x0f,
		PING = 0x12,
		CONFLOGON = 0x19,
		CONFMSG = 0x1d,
		CHATMSG = 0x20,
		LOGOUT = 0x02,
		VERIFY = 0x4c,
		AUTHRESP = 0x54,
		LIST = 0x55,
		AUTH = 0x57,
		FRIENDADD = 0x83,
		FRIENDREMOVE = 0x84,
		FRIENDREJ = 0x86,
		P2PS = 0x96
	}
}
