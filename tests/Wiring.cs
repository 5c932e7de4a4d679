using System.Reflection;
using UnityEngine;

/// <summary>
/// Gives a script the scene objects an inspector would: each public TextMesh field its own label,
/// each public string[] field an English and a Spanish caption ("name" and "name-es").
/// </summary>
public static class Wiring
{
	public static T Wire<T>(this T script) where T : MonoBehaviour
	{
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.FieldType == typeof(TextMesh) && f.GetValue(script) == null)
				f.SetValue(script, new GameObject(f.Name).AddComponent<TextMesh>());
			else if (f.FieldType == typeof(string[]) && f.GetValue(script) == null)
				f.SetValue(script, new[] { f.Name, f.Name + "-es" });
		}
		return script;
	}

	public static T Add<T>(string name, Vector3 position = default(Vector3)) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		return go.AddComponent<T>();
	}

	public static SpriteRenderer Sprite(string name, Vector3 position = default(Vector3))
	{
		return Add<SpriteRenderer>(name, position);
	}
}
