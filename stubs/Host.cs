// Stand-in for the ASP.NET runtime's step that asks the application's factory about a request (args[0]: its User-Agent).
namespace ASP {
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Web;
    using System.Web.UI;

    public class Host {

        public static void Main(string[] args) {
            ApplicationBrowserCapabilitiesFactory factory = new ApplicationBrowserCapabilitiesFactory();
            NameValueCollection headers = new NameValueCollection { { "User-Agent", args[0] } };
            HttpBrowserCapabilities browserCaps = new HttpBrowserCapabilities { Capabilities = new Hashtable() };
            foreach (string name in factory.MatchedHeaders.Keys) {
                browserCaps.Capabilities[name] = headers[(name.Length == 0) ? "User-Agent" : name];
            }
            factory.ConfigureBrowserCapabilities(headers, browserCaps);
            foreach (DictionaryEntry capability in new SortedList(browserCaps.Capabilities)) {
                Console.WriteLine(capability.Key + "=" + capability.Value);
            }
            IDictionary elements = factory.BrowserElements;
            for (string id = browserCaps.Browser; (id != null) && elements.Contains(id); id = (string)((Triplet)elements[id]).First) {
                Console.WriteLine(id);
            }
        }
    }
}
