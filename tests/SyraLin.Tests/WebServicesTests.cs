using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using CSAPIOBJRef.APIObjects;
using SyraLin.Salesforce;
using Xunit;

namespace SyraLin.Tests
{
    // S14 Salesforce through clSalesForce against the SforceService stand-in; S13 translation through
    // ELDELIA.Translation against stubs/TranslationServer, reached as a proxy like http_proxy does.
    public class WebServicesTests : IDisposable
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);
        private readonly IWebProxy _oldProxy = WebRequest.DefaultWebProxy;
        private TranslationServer.TranslationServer _translator;
        private string _glossary;

        public WebServicesTests()
        {
            // Completed events then come on pool threads, as they do off a form's thread.
            SynchronizationContext.SetSynchronizationContext(null);
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = _oldProxy;
            if (_translator != null) _translator.Stop();
            if (_glossary != null) File.Delete(_glossary);
        }

        #region Salesforce

        private static clSalesForce Salesforce(string password)
        {
            oAuth auth = new oAuth();
            auth.SalesForceUsername = "operator@acme.example";
            auth.SalesForcePassword = password;
            auth.SalesForceSecurityToken = "";
            return new clSalesForce(auth);
        }

        private static LeadItem SaveLead(LeadItem lead, out Exception error)
        {
            LeadItem saved = null;
            Exception err = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            clSalesForce sf = Salesforce("secret");
            sf.UnhandeledException += e => { err = e; done.Set(); };
            sf.SaveLeadCompleted += (l, e, chat) => { saved = l; err = e; done.Set(); };
            sf.SaveLead(lead, null);
            Assert.True(done.Wait(Wait), "no answer to SaveLead");
            error = err;
            return saved;
        }

        [Fact]
        public void SavedLeadIsFoundByItsEmail()
        {
            string email = "visitor-" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.org";
            Exception error;
            LeadItem saved = SaveLead(new LeadItem { FirstName = "Ann", LastName = "Lee", Company = "Acme", Email = email }, out error);
            Assert.Null(error);
            Assert.False(string.IsNullOrEmpty(saved.ID));

            // A clSalesForce that has signed in sends nothing more, so the search takes a new one.
            MatchingLeads found = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            clSalesForce sf = Salesforce("secret");
            sf.UnhandeledException += e => done.Set();
            sf.MatchingLeadsCompleted += leads => { found = leads; done.Set(); };
            sf.FindLead(email);
            Assert.True(done.Wait(Wait), "no answer to FindLead");
            LeadItem lead = Assert.Single(found.Leads.Cast<LeadItem>());
            Assert.Equal(saved.ID, lead.ID);
            Assert.Equal("Lee", lead.LastName);
            Assert.Equal("Acme", lead.Company);
        }

        [Fact]
        public void LeadWithoutNameAndCompanyIsRefused()
        {
            Exception error;
            LeadItem lead = new LeadItem { Email = "nobody@example.org" };
            Assert.Same(lead, SaveLead(lead, out error));
            Assert.Contains("REQUIRED_FIELD_MISSING", error.Message);
        }

        [Fact]
        public void WrongCredentialsAreReported()
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            clSalesForce sf = Salesforce("");
            sf.UnhandeledException += e => { error = e; done.Set(); };
            sf.FindLead("someone@example.org");
            Assert.True(done.Wait(Wait), "no answer to FindLead");
            Assert.StartsWith("There was a problem with your SalesForce login credentials", error.Message);
        }

        #endregion

        #region Translation

        private ELDELIA.Translation Translator()
        {
            _glossary = Path.GetTempFileName();
            File.WriteAllText(_glossary, "en\tfr\thello\tbonjour\nen\tfr\tthanks\tmerci\nen\tfr\torder\tcommande\nfr\ten\tbonjour\thello\n");
            _translator = new TranslationServer.TranslationServer(_glossary, 0);
            _translator.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", _translator.Port);
            return new ELDELIA.Translation();
        }

        [Fact]
        public void MessageIsTranslatedToTheChosenPair()
        {
            ELDELIA.Translation t = Translator();
            t.ChangeLanguages("English to French");
            Assert.Equal("", t.Excetpion);
            Assert.True(t.Post(new Uri("http://translationfarm.eldelia.com/Translation"), ELDELIA.Translation.LanguageActions.Translate, "Hello, thanks for the order & more"));
            Assert.Equal("Bonjour, merci for the commande & more", WebUtility.HtmlDecode(t.Text.Message));
        }

        [Fact]
        public void InstalledPairsAreListedAndAPairWithoutAnEngineFails()
        {
            ELDELIA.Translation t = Translator();
            Assert.True(t.Post(new Uri("http://translationfarm.eldelia.com/GetInstalledLanguagePairs"), ELDELIA.Translation.LanguageActions.LanguagePairs, ""));
            Assert.Equal(new[] { "English to French", "French to English" }, Enumerable.Range(0, t._LanguagePairs.NameCount).Select(t._LanguagePairs.GetName));

            t.ChangeLanguages("English to German");
            Assert.False(t.Post(new Uri("http://translationfarm.eldelia.com/Translation"), ELDELIA.Translation.LanguageActions.Translate, "Hello"));
            Assert.StartsWith("Translate: error occured", t.Excetpion);
        }

        #endregion
    }
}
