// Stand-in for ASP.NET's RegexWorker, which Mono's System.Web leaves empty; compiled with src/, it takes the place of Mono's (CS0436).
namespace System.Web.Configuration {
    using System.Text.RegularExpressions;

    public class RegexWorker {

        private Match match;

        public RegexWorker(HttpBrowserCapabilities browserCaps) {
        }

        public string this[string key] {
            get {
                return Regex.Replace(key, "\\$\\{(\\w+)\\}", group => this.match.Groups[group.Groups[1].Value].Value);
            }
        }

        public bool ProcessRegex(string target, string regexExpression) {
            this.match = Regex.Match(target ?? string.Empty, regexExpression);
            return this.match.Success;
        }
    }
}
