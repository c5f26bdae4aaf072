// Stand-in for the Unity engine (a host, not rebuilt), playing the iPhone player: only what src/ and the start call.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		IPhonePlayer
	}

	public class Object
	{
		/// <summary>
		/// This stub does nothing here, whereas Unity keeps the target alive across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad( Object target )
		{
		}
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;
	}

	public class GameObject : Object
	{
		static List<GameObject> objects = new List<GameObject>();
		List<MonoBehaviour> components = new List<MonoBehaviour>();
		public string name;

		public GameObject( string name )
		{
			this.name = name;
			objects.Add( this );
		}

		public static GameObject Find( string name )
		{
			return objects.Find( o => o.name == name );
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add( component );
			// Only Awake runs when a component is added here, whereas Unity also calls Start
			// before the first frame.
			Call( component, "Awake", null );
			return component;
		}

		public void SendMessage( string methodName, object value = null )
		{
			foreach( MonoBehaviour component in components )
				Call( component, methodName, value );
		}

		static void Call( MonoBehaviour component, string methodName, object value )
		{
			MethodInfo method = component.GetType().GetMethod( methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
			if( method != null )
				method.Invoke( component, method.GetParameters().Length == 0 ? null : new object[] { value } );
		}
	}

	public static class Debug
	{
		public static void Log( object message )
		{
			Console.WriteLine( message );
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt( string key )
		{
			return ints.GetValueOrDefault( key );
		}

		public static void SetInt( string key, int value )
		{
			ints[key] = value;
		}
	}

	public static class Application
	{
		delegate void UnitySendMessageFunc( string objectName, string methodName, string message );

		static readonly UnitySendMessageFunc unitySendMessage = UnitySendMessage;

		[DllImport("__Internal")]
		static extern void _setUnitySendMessage( UnitySendMessageFunc func );

		static Application()
		{
			_setUnitySendMessage( unitySendMessage );
		}

		public static RuntimePlatform platform
		{
			// This stub always returns IPhonePlayer, whereas Unity reports the platform that is
			// actually running.
			get { return RuntimePlatform.IPhonePlayer; }
		}

		static void UnitySendMessage( string objectName, string methodName, string message )
		{
			GameObject target = GameObject.Find( objectName );
			if( target != null )
				target.SendMessage( methodName, message );
		}
	}
}
