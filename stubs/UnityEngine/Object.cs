// Stand-in for the Unity engine (no Unity here): its objects, messages, scenes, screen and PlayerPrefs, held in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private static readonly List<Object> live = new List<Object>();
		public string name;

		public Object ()
		{
			live.Add(this);
		}

		//FindObjectOfType
		public static Object FindObjectOfType (Type type)
		{
			// Returns the first constructed and undestroyed instance, inactive GameObjects
			// included; Unity's skips inactive objects.
			return live.Find(type.IsInstanceOfType);
		}

		//Destroy
		public static void  Destroy (Object obj)
		{
			live.Remove(obj);
			Console.WriteLine("Destroy " + obj.name);
		}
	}

	public class GameObject : Object
	{
		public bool active = true;

		public GameObject (string name)
		{
			this.name = name;
		}

		//SetActive
		public virtual void  SetActive (bool value)
		{
			active = value;
		}
	}

	public class MonoBehaviour : Object
	{
		//print
		public static void  print (object message)
		{
			Console.WriteLine(message);
		}

		//SendMessage
		public virtual void  SendMessage (string methodName, object value = null)
		{
			GetType().GetMethod(methodName).Invoke(this, value == null ? null : new object[] { value });
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Application
	{
		public static string loadedLevelName;
		public static string persistentDataPath = ".";

		//LoadLevel
		public static void  LoadLevel (string name)
		{
			// Only records the name, whereas Unity replaces the scene itself; here Program notices
			// the change and builds the new scene.
			loadedLevelName = name;
		}

		//OpenURL
		public static void  OpenURL (string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	public class Resources
	{
		//UnloadUnusedAssets
		public static void  UnloadUnusedAssets ()
		{
		}
	}

	public class Screen
	{
		public static int width;
		public static int height;
	}

	public class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		//GetInt
		public static int GetInt (string key, int defaultValue)
		{
			return ints.GetValueOrDefault(key, defaultValue);
		}

		//SetInt
		public static void  SetInt (string key, int value)
		{
			ints[key] = value;
		}
	}
}
