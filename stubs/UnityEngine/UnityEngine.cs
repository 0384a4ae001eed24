// Plain stand-in for the Unity engine: only the members the game's scripts and example/ call,
// and a console Player in place of Unity's window and mouse. Not the real engine.
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public class Component : Object {
	}

	public class MonoBehaviour : Component {
		public bool started;

		/// <summary>
		/// Returns nothing here, where Unity returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine){
			Player.Resume(new Player.Routine { steps = routine });
		}
	}

	public class Renderer : Component {
		public bool enabled;
	}

	public class GUIText : Component {
		public string text;
	}

	public class Texture : Object {
	}

	public class GUISkin : Object {
	}

	public class GameObject : Object {
		/// <summary>
		/// Every object here gets a disabled renderer; in Unity a new GameObject has none.
		/// </summary>
		public Renderer renderer = new Renderer();
		public List<Component> components = new List<Component>();

		public GameObject(string name){
			this.name = name;
			Player.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			components.Add(component);
			return component;
		}
	}

	public struct Rect {
		/// <summary>
		/// The position is dropped, unlike Unity's Rect, which keeps x, y, width and height.
		/// </summary>
		public Rect(float x, float y, float width, float height){
		}
	}

	public static class Screen {
		/// <summary>
		/// Fixed size here; Unity reports the real window's size.
		/// </summary>
		public static int width = 1024;
		public static int height = 768;
	}

	public static class Random {
		static System.Random source = new System.Random();

		// max is exclusive, as in Unity's int overload.
		public static int Range(int min, int max){
			return source.Next(min, max);
		}
	}

	public static class Resources {
		/// <summary>
		/// Finds only png files and returns a bare Texture named by the path, where Unity loads any
		/// asset type from Resources.
		/// </summary>
		public static Object Load(string path){
			if(!File.Exists(Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".png"))){
				return null;
			}
			return new Texture { name = path };
		}
	}

	public static class Application {
		public static void LoadLevel(string name){
			if(!Player.scenes.ContainsKey(name)){
				throw new System.ArgumentException("No scene named " + name);
			}
			Player.next = name;
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds){
			this.seconds = seconds;
		}
	}

	public class GUILayoutOption {
	}

	public static class GUI {
		public static GUISkin skin;
		public static bool enabled = true;

		public static void Box(Rect position, string text){
			Player.Show(text);
		}

		public static bool Button(Rect position, string text){
			return Player.Control(text);
		}

		/// <summary>
		/// Groups do nothing here, unlike Unity, which clips and offsets the controls inside them.
		/// </summary>
		public static void BeginGroup(Rect position){
		}

		public static void EndGroup(){
		}
	}

	public static class GUILayout {
		public static void BeginArea(Rect screenRect){
		}

		public static void EndArea(){
		}

		public static void BeginVertical(){
		}

		public static void EndVertical(){
		}

		public static void BeginHorizontal(){
			Player.row = "";
		}

		public static void EndHorizontal(){
			string row = Player.row;
			Player.row = null;
			Player.Show(row);
		}

		public static void FlexibleSpace(){
		}

		public static bool Button(Texture image, params GUILayoutOption[] options){
			return Player.Control(image == null ? "?" : image.name);
		}

		/// <summary>
		/// The width is ignored; Unity's option gives the control a fixed width.
		/// </summary>
		public static GUILayoutOption Width(float width){
			return new GUILayoutOption();
		}
	}

	// Plays the scenes frame by frame, as Unity's player does, and draws each frame as text.
	public static class Player {
		public class Routine {
			public IEnumerator steps;
			public float wake;
		}

		public static Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action>();
		public static List<GameObject> objects = new List<GameObject>();
		public static List<Routine> routines = new List<Routine>();
		public static string scene;
		public static string next;
		// Seconds on the player's clock; WaitForSeconds measures against it.
		public static float time;
		// Number of the control to click in the next OnGUI; 0 for none.
		public static int click;
		public static string screen;
		public static string row;
		static int controls;
		static string drawn;

		public static void Frame(){
			if(next != null){
				objects.Clear();
				routines.Clear();
				scene = next;
				next = null;
				scenes[scene]();
			}
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach(GameObject gameObject in objects){
				foreach(Component component in gameObject.components){
					if(component is MonoBehaviour){
						behaviours.Add((MonoBehaviour)component);
					}
				}
			}
			foreach(MonoBehaviour behaviour in behaviours){
				if(!behaviour.started){
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach(MonoBehaviour behaviour in behaviours){
				Call(behaviour, "Update");
			}
			foreach(Routine routine in routines.ToArray()){
				if(time >= routine.wake){
					routines.Remove(routine);
					Resume(routine);
				}
			}
			controls = 0;
			drawn = "";
			foreach(MonoBehaviour behaviour in behaviours){
				Call(behaviour, "OnGUI");
			}
			click = 0;
			string text = "== " + scene + " ==\n";
			foreach(GameObject gameObject in objects){
				foreach(Component component in gameObject.components){
					if(component is GUIText){
						text += ((GUIText)component).text + "\n";
					}
				}
				if(gameObject.renderer.enabled){
					text += "lit: " + gameObject.name + "\n";
				}
			}
			screen = text + drawn;
		}

		public static void Resume(Routine routine){
			if(routine.steps.MoveNext()){
				WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
				routine.wake = time + (wait == null ? 0 : wait.seconds);
				routines.Add(routine);
			}
		}

		public static bool Control(string text){
			controls++;
			string label = "[" + controls + "] " + text;
			if(row == null){
				Show(label);
			}else{
				row += (row == "" ? "" : "  ") + label;
			}
			return click == controls && GUI.enabled;
		}

		public static void Show(string text){
			drawn += text + "\n";
		}

		static void Call(MonoBehaviour behaviour, string method){
			System.Reflection.MethodInfo found = behaviour.GetType().GetMethod(method, System.Type.EmptyTypes);
			if(found != null){
				found.Invoke(behaviour, null);
			}
		}

		// Plays from the given scene in real time, reading one line a time from standard input:
		// a shown number clicks that button; end of input ends the program.
		public static void Play(string first){
			Application.LoadLevel(first);
			Stopwatch clock = Stopwatch.StartNew();
			Task<string> line = Task.Run(System.Console.ReadLine);
			string shown = null;
			while(true){
				time = (float)clock.Elapsed.TotalSeconds;
				Frame();
				if(screen != shown){
					System.Console.WriteLine(screen);
					shown = screen;
				}
				if(line.IsCompleted){
					if(line.Result == null){
						return;
					}
					int.TryParse(line.Result.Trim(), out click);
					line = Task.Run(System.Console.ReadLine);
				}
				Thread.Sleep(20);
			}
		}
	}
}
