// Stand-in for the host library's gamedata (Sulakore.Habbo.Web): the client's variables by key.
using System.Collections.Generic;

namespace Sulakore.Habbo.Web
{
    public class HGameData
    {
        private readonly IDictionary<string, string> _variables;

        public HGameData(IDictionary<string, string> variables)
        {
            _variables = variables;
        }

        /// <summary>
        /// The variable's value, null when the client has none of that key.
        /// </summary>
        public string this[string key]
        {
            get { return _variables.TryGetValue(key, out string value) ? value : null; }
        }
    }
}
