// Replacement for the SimpleJSON library (no registry serves it): the members that the scripts call,
// handing the parsing on to System.Text.Json.Nodes.
using System.Text.Json.Nodes;

namespace SimpleJSON
{
    public class JSONNode
    {
        readonly JsonNode cvor;

        JSONNode(JsonNode cvor)
        {
            this.cvor = cvor;
        }
        public static JSONNode Parse(string aJSON)
        {
            return new JSONNode(JsonNode.Parse(aJSON));
        }
        public JSONNode this[string aKey] { get { return new JSONNode(cvor[aKey]); } }
        public JSONNode this[int aIndex] { get { return new JSONNode(cvor[aIndex]); } }
        public int Count { get { return cvor.AsArray().Count; } }
        public static explicit operator string(JSONNode d)
        {
            return d.cvor.GetValue<string>();
        }
        /// <summary>
        /// The node as JSON text: a string comes back in quotes.
        /// </summary>
        public override string ToString()
        {
            return cvor.ToJsonString();
        }
    }

    public static class JSON
    {
        public static JSONNode Parse(string aJSON)
        {
            return JSONNode.Parse(aJSON);
        }
    }
}
