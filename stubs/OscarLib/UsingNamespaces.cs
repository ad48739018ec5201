// Stand-in for OscarLib in SyraLin's build: namespaces that SyraLin's files name only in `using` lines.
// Each holds one internal marker type so that the namespace exists; nothing here is called.
namespace OscarLib.Packets { internal static class NamespaceMarker { } }
namespace OscarLib.Packets.SNACs.Services.ICBM { internal static class NamespaceMarker { } }
