using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SyraLin.Voip
{
    /// <summary>
    /// A VOIP provider plug-in: a public class with a parameterless constructor in an assembly
    /// named in the "VoipProviders" configuration section.
    /// </summary>
    public interface IVoipProvider
    {
    }

    public interface IVoipProviderManager
    {
        VoipProviderCollection Providers { get; }
        IVoipProvider DefaultProvider { get; set; }
        void Initialize();
    }

    /// <summary>
    /// A read-only view of the loaded providers.
    /// </summary>
    public class VoipProviderCollection : ReadOnlyCollection<IVoipProvider>
    {
        public VoipProviderCollection(IList<IVoipProvider> providers)
            : base(providers)
        {
        }
    }
}
