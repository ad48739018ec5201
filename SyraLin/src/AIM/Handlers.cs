/*
 * Delegate signatures through which the AIM client reports login, messages, presence, the contact
 * list, file transfers and authorization, using OscarLib's Contact and Cookie types.
 */
using System.Collections.Generic;
using csammisrun.OscarLib;

namespace AIM
{
    // The events of OscarChatClient.
    public delegate void LoginStatusHandler(bool LoggedIn);
    public delegate void MessageHandler(Contact c, string message);
    public delegate void PresenceUpdateHandler(Contact c);
    public delegate void ContactListCompletedHandler(List<Contact> contacts);
    public delegate void FileRequestHandler(Contact c, string IP, string filename, uint filesize, Cookie key);
    /// <summary>
    /// Progress, completion and cancellation carry only the Cookie, so a subscriber must match them
    /// to a transfer by the cookie from its file request; for example, 512 of 2048 bytes is 25%.
    /// </summary>
    public delegate void FileProgressHandler(Cookie cookie, uint BytesTransfered, uint BytesTotal);
    public delegate void FileCompletedHandler(Cookie cookie);
    public delegate void FileCancelledHandler(Cookie cookie, string reason);
    public delegate void AuthorizationRequestHandler(string screenname, string reason);
    public delegate void AuthorizationResponseHandler(string screenname, bool authorizationGranted, string reason);
}
