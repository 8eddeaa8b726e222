/*
 * Recognizes user agents that carry a Qt version token as a browser under Safari in ASP.NET
 * browser detection. When Safari processing runs, QtProcess matches the user agent, copies the
 * captured version parts into the capabilities dictionary, sets fixed feature values and adds "Qt"
 * to the matched browsers. The two Populate overrides register the matched header and the
 * Qt-to-Safari link with the base factory.
 */
namespace ASP {
    using System.Web;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Web.UI;
    using System.Web.Configuration;
    
    
    public class ApplicationBrowserCapabilitiesFactory : BrowserCapabilitiesFactory {
        
        public override void ConfigureCustomCapabilities(NameValueCollection headers, HttpBrowserCapabilities browserCaps) {
        }
        
        /// <summary>
        /// Qt matching is skipped when application browsers are ignored, and the result of
        /// QtProcess is discarded, so a miss leaves the Safari capabilities untouched.
        /// </summary>
        protected override void SafariProcessBrowsers(bool ignoreApplicationBrowsers, NameValueCollection headers, HttpBrowserCapabilities browserCaps) {
            if (!ignoreApplicationBrowsers) {
                this.QtProcess(headers, browserCaps);
            }
        }
        
        private bool QtProcess(NameValueCollection headers, HttpBrowserCapabilities browserCaps) {
            IDictionary resultDictionary = browserCaps.Capabilities;
            RegexWorker worker = new RegexWorker(browserCaps);
            // The dot after the major number is required, so "Qt/4" alone fails. For "Qt/4.8.5",
            // major is "4", minor is "8" and version is "4.8", because \w* stops at the second
            // dot.
            if (!worker.ProcessRegex(browserCaps[string.Empty], "Qt/(?'version'(?'major'\\d+)(\\.(?'minor'\\d+)?)\\w*)")) {
                return false;
            }
            resultDictionary["browser"] = "Qt";
            resultDictionary["version"] = worker["${version}"];
            resultDictionary["majorversion"] = worker["${major}"];
            resultDictionary["minorversion"] = worker["${minor}"];
            // With major "4" the type becomes "Qt4".
            resultDictionary["type"] = worker["Qt${major}"];
            resultDictionary["ecmascriptversion"] = "3.0";
            resultDictionary["javascript"] = "true";
            resultDictionary["javascriptversion"] = "1.7";
            resultDictionary["w3cdomversion"] = "1.0";
            resultDictionary["tagwriter"] = "System.Web.UI.HtmlTextWriter";
            resultDictionary["cookies"] = "true";
            resultDictionary["frames"] = "true";
            resultDictionary["javaapplets"] = "true";
            resultDictionary["supportsAccesskeyAttribute"] = "true";
            resultDictionary["supportsCallback"] = "true";
            resultDictionary["supportsDivNoWrap"] = "false";
            resultDictionary["supportsFileUpload"] = "true";
            resultDictionary["supportsMaintainScrollPositionOnPostback"] = "true";
            resultDictionary["supportsMultilineTextBoxDisplay"] = "true";
            resultDictionary["supportsXmlHttp"] = "true";
            resultDictionary["tables"] = "true";
            browserCaps.AddBrowser("Qt");
            return true;
        }
        
        protected override void PopulateMatchedHeaders(IDictionary dictionary) {
            base.PopulateMatchedHeaders(dictionary);
            // The empty key stands for the user agent string that QtProcess matches against.
            dictionary[""] = null;
        }
        
        protected override void PopulateBrowserElements(IDictionary dictionary) {
            base.PopulateBrowserElements(dictionary);
            dictionary["Qt"] = new Triplet("Safari", string.Empty, 4);
        }
    }
}
