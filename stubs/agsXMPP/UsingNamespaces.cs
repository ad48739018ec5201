// Stand-in for agsXMPP in SyraLin's build: namespaces that SyraLin's files name only in `using` lines.
// Each holds one internal marker type so that the namespace exists; nothing here is called.
namespace agsXMPP.protocol.extensions.avatars { internal static class NamespaceMarker { } }
namespace agsXMPP.protocol.extensions.offline { internal static class NamespaceMarker { } }
namespace agsXMPP.protocol.extensions.chatstates { internal static class NamespaceMarker { } }
namespace agsXMPP.protocol.iq.disco { internal static class NamespaceMarker { } }
namespace agsXMPP.protocol.iq.search { internal static class NamespaceMarker { } }
namespace agsXMPP.protocol.iq.time { internal static class NamespaceMarker { } }
namespace agsXMPP.protocol.iq.vcard { internal static class NamespaceMarker { } }
namespace agsXMPP.protocol.iq.version { internal static class NamespaceMarker { } }
namespace agsXMPP.protocol.iq.jingleinitiation { internal static class NamespaceMarker { } }
namespace agsXMPP.protocol.iq.privacy { internal static class NamespaceMarker { } }
namespace agsXMPP.protocol.iq.stats { internal static class NamespaceMarker { } }
namespace agsXMPP.protocol.x.muc.iq.admin { internal static class NamespaceMarker { } }
namespace agsXMPP.protocol.x.muc.iq.owner { internal static class NamespaceMarker { } }
namespace agsXMPP.protocol.x.muc.iq.unique { internal static class NamespaceMarker { } }
