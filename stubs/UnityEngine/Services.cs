// Stand-in for the rest of the UnityEngine surface the scripts use: Camera, Screen, Application and scene loading,
// coroutine yields, Animator, audio, PlayerPrefs (saved to the file the host names), JsonUtility (System.Text.Json)
// and the inspector attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<System.Collections.IEnumerator> stack = new Stack<System.Collections.IEnumerator>();
		internal double resumeAt;
		internal Coroutine waitingFor;
		internal int lastFrame;
		internal bool done;
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in EngineHost.objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null)
						return go.GetComponent<Camera>();
				return null;
			}
		}

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			float x = c.x + (position.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect;
			float y = c.y + (position.y / Screen.height - 0.5f) * 2 * orthographicSize;
			return new Vector3(x, y, position.z + c.z);
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string sceneName;
		public bool allowSceneActivation = true;
	}

	public static class Application
	{
		public static readonly List<string> openedURLs = new List<string>();

		public static void OpenURL(string url)
		{
			// Unity hands the URL to the system to open; this stub opens nothing and only appends
			// it to openedURLs, where it can be read back.
			openedURLs.Add(url);
		}

		[Obsolete("Use SceneManager.LoadScene")]
		public static void LoadLevel(string name)
		{
			LoadLevelAsync(name);
		}

		[Obsolete("Use SceneManager.LoadSceneAsync")]
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			op.sceneName = name;
			EngineHost.pendingLoad = op;
			return op;
		}
	}

	public class Animator : Behaviour
	{
		public string currentState { get; private set; }

		public void Play(string stateName)
		{
			// Unity's Play starts the named state's animation; here only the name is stored in
			// currentState and nothing plays.
			currentState = stateName;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip lastPlayed { get; private set; }

		public void PlayOneShot(AudioClip clip)
		{
			// Unity plays the clip; this stub plays nothing and only remembers it in lastPlayed.
			lastPlayed = clip;
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> values = new Dictionary<string, string>();
		internal static string path;

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }

		public static string GetString(string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}

		public static void Save()
		{
			if (path != null)
				File.WriteAllText(path, JsonSerializer.Serialize(values));
		}

		internal static void Load(string file)
		{
			path = file;
			values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
		}
	}

	public static class JsonUtility
	{
		static readonly JsonSerializerOptions options = new JsonSerializerOptions
		{
			IncludeFields = true,
			NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowNamedFloatingPointLiterals,
			TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { SerializedFieldsOnly } }
		};

		public static string ToJson(object obj)
		{
			return JsonSerializer.Serialize(obj, obj.GetType(), options);
		}

		public static T FromJson<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, options);
		}

		// As Unity: public fields and [SerializeField] fields, no properties.
		static void SerializedFieldsOnly(JsonTypeInfo info)
		{
			if (info.Kind != JsonTypeInfoKind.Object)
				return;
			// Unity leaves out public fields marked [System.NonSerialized], but System.Text.Json
			// takes no notice of that attribute, so such fields, like Rigidbody2D.velocity, are
			// still written and read here.
			for (int i = info.Properties.Count - 1; i >= 0; i--)
				if (!(info.Properties[i].AttributeProvider is FieldInfo))
					info.Properties.RemoveAt(i);
			foreach (FieldInfo f in info.Type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
			{
				if (f.GetCustomAttribute<SerializeField>() == null)
					continue;
				JsonPropertyInfo p = info.CreateJsonPropertyInfo(f.FieldType, f.Name);
				p.Get = f.GetValue;
				p.Set = f.SetValue;
				info.Properties.Add(p);
			}
		}
	}
}
