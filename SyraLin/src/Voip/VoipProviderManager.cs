using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Configuration;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace SyraLin.Voip
{
    /// <summary>
    /// Manages Voip Provider Objects.
    /// </summary>
    public class VoipProviderManager : IVoipProviderManager
    {
        /// <summary>
        /// Gets or sets the current VOIP provider.
        /// </summary>
        private IVoipProvider defaultProvider;
        private List<IVoipProvider> voipProviders = new List<IVoipProvider>();

        public VoipProviderManager()
        {

        }

        /// <summary>
        ///  Gets the collection of providers.
        ///  Installers can add their own providers to the collection.
        /// </summary>
        public VoipProviderCollection Providers
        {
            get
            {
                return new VoipProviderCollection(voipProviders);
            }
        }
        /// <summary>
        /// Gets the current VOIP provider.
        /// </summary>
        public IVoipProvider DefaultProvider
        {
            get
            {
                return defaultProvider;
            }
            set
            {
                defaultProvider = value;
            }
        }

        public void Initialize()
        {
            // Every value in the "VoipProviders" config section names an assembly file. A missing
            // section gives null and AllKeys throws.
            NameValueCollection providersSection = ConfigurationManager.GetSection("VoipProviders") as NameValueCollection;

            foreach (string key in providersSection.AllKeys)
            {
                 // Providers from all listed assemblies are gathered into one list in config
                 // order. Nothing is removed, so calling Initialize twice adds duplicates.
                 voipProviders.AddRange(LoadProvidersFromAssembly(providersSection[key]));
            }
        }

        private static List<IVoipProvider> LoadProvidersFromAssembly(string assemblyName)
        {
            List<IVoipProvider> providers = new List<IVoipProvider>();
            // The path is resolved against the application folder. LoadFile throws if the file is
            // missing, and that aborts the rest of Initialize.
            Assembly plugInAssembly = Assembly.LoadFile(Path.Combine(Application.StartupPath, assemblyName));
            Type basePlugIn = typeof(IVoipProvider);

            foreach (Type pluginType in plugInAssembly.GetExportedTypes())
            {
                // Every public non-abstract class that implements IVoipProvider is created through its
                // parameterless constructor. A class without one throws here.
                if (pluginType.IsClass && !pluginType.IsAbstract && basePlugIn.IsAssignableFrom(pluginType))
                {
                    providers.Add(Activator.CreateInstance(pluginType) as IVoipProvider);
                }
            }
            return providers;
        }
    }
}
