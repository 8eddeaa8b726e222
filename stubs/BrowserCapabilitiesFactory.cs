// Stand-in for ASP.NET's built-in browser definitions, which Mono's System.Web lacks: it knows Safari only.
namespace System.Web.Configuration {
    using System.Collections;
    using System.Collections.Specialized;
    using System.Web.UI;

    public class BrowserCapabilitiesFactory {

        public IDictionary MatchedHeaders {
            get {
                IDictionary dictionary = new Hashtable();
                this.PopulateMatchedHeaders(dictionary);
                return dictionary;
            }
        }

        public IDictionary BrowserElements {
            get {
                IDictionary dictionary = new Hashtable();
                this.PopulateBrowserElements(dictionary);
                return dictionary;
            }
        }

        /// <summary>
        /// Only Safari is tested here, while ASP.NET's own factory starts at its Default browser
        /// definition and walks a whole tree of definitions before the custom hook.
        /// </summary>
        public virtual void ConfigureBrowserCapabilities(NameValueCollection headers, HttpBrowserCapabilities browserCaps) {
            if (new RegexWorker(browserCaps).ProcessRegex(browserCaps[string.Empty], "AppleWebKit.*Safari")) {
                browserCaps.Capabilities["browser"] = "Safari";
                this.SafariProcessBrowsers(false, headers, browserCaps);
            }
            this.ConfigureCustomCapabilities(headers, browserCaps);
        }

        public virtual void ConfigureCustomCapabilities(NameValueCollection headers, HttpBrowserCapabilities browserCaps) {
        }

        protected virtual void SafariProcessBrowsers(bool ignoreApplicationBrowsers, NameValueCollection headers, HttpBrowserCapabilities browserCaps) {
        }

        protected virtual void PopulateMatchedHeaders(IDictionary dictionary) {
        }

        protected virtual void PopulateBrowserElements(IDictionary dictionary) {
            dictionary["Safari"] = new Triplet(null, string.Empty, 3);
        }
    }
}
