// Stand-in for the Facebook SDK 6.x (FB, FBResult, Facebook.*), a sign-in service: nothing goes to
// a network; answers come in the next frame, as the SDK's do. Init succeeds; Login signs in a local user whose first and last name the host sets;
// API answers "/me?fields=..." with that user's profile as JSON, a picture request with a blank
// texture, and keeps a "me/photos" POST (image bytes and name) for the host to read.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Facebook
{
	public enum HttpMethod { GET, POST, DELETE }
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate(FBResult result);
}

public class FBResult : IDisposable
{
	public FBResult(string text, string error = null, Texture2D texture = null) { Text = text; Error = error; Texture = texture; }
	public string Text { get; private set; }
	public string Error { get; private set; }
	public Texture2D Texture { get; private set; }
	public void Dispose() { }
}

public static class FB
{
	/// <summary>The local user's profile (the host sets it).</summary>
	public static string UserId = "1", UserFirstName = "", UserLastName = "";
	/// <summary>Each uploaded photo: its image bytes and its name (the message).</summary>
	public static List<KeyValuePair<byte[], string>> Photos = new List<KeyValuePair<byte[], string>>();
	/// <summary>When set, the next request answers with this error (the host's part).</summary>
	public static string NextError;
	public static int AppActivations;

	public static bool IsInitialized { get; private set; }
	public static bool IsLoggedIn { get; private set; }

	public static void Init(Facebook.InitDelegate onInitComplete, Facebook.HideUnityDelegate onHideUnity = null, string authResponse = null)
	{
		IsInitialized = true;
		if (onInitComplete != null) Host.Later(() => onInitComplete());
	}

	public static void ActivateApp() { AppActivations++; }

	public static void Login(string scope = "", Facebook.FacebookDelegate callback = null)
	{
		string error = TakeError();
		if (error == null) IsLoggedIn = true;
		if (callback != null) Host.Later(() => callback(new FBResult(error == null ? "{\"user_id\":\"" + UserId + "\"}" : "", error)));
	}

	public static void API(string query, Facebook.HttpMethod method, Facebook.FacebookDelegate callback = null, Dictionary<string, string> formData = null)
	{
		string error = TakeError() ?? (IsLoggedIn ? null : "Not logged in");
		FBResult result;
		if (error != null) result = new FBResult("", error);
		else if (query.Contains("/picture"))
		{
			int w = Param(query, "width", 50), h = Param(query, "height", 50);
			result = new FBResult("", null, new Texture2D(w, h));
		}
		else if (query.StartsWith("/me?") || query.StartsWith("me?"))
		{
			Dictionary<string, string> profile = new Dictionary<string, string>
				{ { "id", UserId }, { "first_name", UserFirstName }, { "last_name", UserLastName } };
			result = new FBResult(JsonSerializer.Serialize(profile));
		}
		else result = new FBResult("", "Unsupported request " + query);
		if (callback != null) Host.Later(() => callback(result));
	}

	public static void API(string query, Facebook.HttpMethod method, Facebook.FacebookDelegate callback, WWWForm formData)
	{
		string error = TakeError() ?? (IsLoggedIn ? null : "Not logged in");
		if (error == null && query.TrimStart('/') == "me/photos" && method == Facebook.HttpMethod.POST)
		{
			byte[] image; string name;
			formData.files.TryGetValue("image", out image);
			formData.fields.TryGetValue("name", out name);
			Photos.Add(new KeyValuePair<byte[], string>(image, name));
		}
		else if (error == null) error = "Unsupported request " + query;
		FBResult answer = new FBResult(error == null ? "{\"id\":\"" + Photos.Count + "\"}" : "", error);
		if (callback != null) Host.Later(() => callback(answer));
	}

	/// <summary>Signed out, not initialised, no photos (the host's part).</summary>
	public static void Reset()
	{
		IsInitialized = IsLoggedIn = false;
		Photos.Clear(); NextError = null; AppActivations = 0;
	}

	static string TakeError() { string e = NextError; NextError = null; return e; }

	static int Param(string query, string key, int fallback)
	{
		foreach (string part in query.Substring(query.IndexOf('?') + 1).Split('&'))
		{
			string[] kv = part.Split('=');
			int v;
			if (kv.Length == 2 && kv[0] == key && int.TryParse(kv[1], out v)) return v;
		}
		return fallback;
	}
}
