namespace AIM
{
    /// <summary>
    /// Presence of this client or of a contact. Offline is 0, the same value as OscarLib's Offline.
    /// </summary>
    public enum OscarPresence
    {
        Offline,
        Online,
        Away,
        None,
        Undefined
    }
}
