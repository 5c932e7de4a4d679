// Stand-in for the Facebook SDK sample's helper class Util (outside code, not the project's):
// the Graph path of a profile picture, and a profile's fields read from the JSON of "/me".
using System.Collections.Generic;
using System.Text.Json;

public static class Util
{
	public static string GetPictureURL(string facebookID, int? width = null, int? height = null, string type = null)
	{
		string url = string.Format("/{0}/picture", facebookID);
		string query = width != null ? "&width=" + width.ToString() : "";
		query += height != null ? "&height=" + height.ToString() : "";
		query += type != null ? "&type=" + type : "";
		if (query != "") url += "?g" + query;
		return url;
	}

	/// <summary>The profile's text fields by name (first_name, last_name, ...).</summary>
	public static Dictionary<string, string> DeserializeJSONProfile(string response)
	{
		Dictionary<string, string> profile = new Dictionary<string, string>();
		using (JsonDocument doc = JsonDocument.Parse(response))
			foreach (JsonProperty p in doc.RootElement.EnumerateObject())
				if (p.Value.ValueKind == JsonValueKind.String) profile[p.Name] = p.Value.GetString();
		return profile;
	}
}
