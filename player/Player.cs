// Does the Unity player's part: opens the scenes, runs the frame loop and takes the player's taps
// as typed lines, one action a line; what changed on screen is written after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Player {
	List<GameObject> objects = new List<GameObject>();
	List<MonoBehaviour> notStarted = new List<MonoBehaviour>();
	Dictionary<string, string> shown = new Dictionary<string, string>();
	bool loaded;

	public string scene { get; private set; }

	/// <summary>
	/// The UTF-8 encodings are built without a byte-order mark, so neither the first line read nor
	/// the first line written begins with extra bytes. Lines are read until input ends or a trimmed
	/// line equals "quit", and then Quit runs.
	/// </summary>
	public static void Main() {
		Console.OutputEncoding = new UTF8Encoding(false);
		var input = new StreamReader(Console.OpenStandardInput(), new UTF8Encoding(false));
		var player = new Player();
		// LoadScene only records the request; the Frame inside Open performs the load.
		player.Open("Loading");
		string line;
		while ((line = input.ReadLine()) != null && line.Trim() != "quit") player.Do(line);
		player.Quit();
	}

	/// <summary>
	/// Open loads the scene, runs one frame (Load, Awake, Start, FixedUpdate, Update), then Report
	/// prints every object, because Load has set loaded.
	/// </summary>
	public void Open(string sceneName) {
		SceneManager.LoadScene(sceneName);
		Frame();
		Report();
	}

	/// <summary>
	/// This returns the first object with exactly that name, or null. Hidden objects are found too.
	/// If names repeat, the object earliest in the list wins, and kept objects come before the new
	/// scene's.
	/// </summary>
	public GameObject Find(string name) {
		return objects.FirstOrDefault(o => o.name == name);
	}

	public void Do(string line) {
		// The line is split at the first space only, so the argument may hold spaces: "messager.mf
		// Found a shelter" passes "Found a shelter".
		var words = line.Trim().Split(' ', 2);
		var argument = words.Length > 1 ? words[1] : null;
		// "wait 0" or a negative count runs no frame but still reports. A "wait" without a number
		// goes to Act, which has no dot to split on, so the line is not understood.
		if (words[0] == "wait" && int.TryParse(argument, out int frames)) {
			for (int i = 0; i < frames; i++) Frame();
		} else if (Act(words[0], argument)) {
			Frame();
		} else {
			// A line that is not understood runs no frame and prints no report.
			Console.WriteLine("not understood: " + line);
			return;
		}
		Report();
	}

	public void Quit() {
		foreach (var script in Live()) Call(script, "OnApplicationQuit");
		PlayerPrefs.Save();
	}

	// "Class.method [argument]" taps a button; "Class.field value" types into a text or drags a slider.
	bool Act(string target, string argument) {
		// The target needs exactly one dot. The class is matched by its simple type name among
		// live scripts only, so a script on a hidden object cannot be reached.
		var names = target.Split('.');
		var script = names.Length == 2 ? Live().FirstOrDefault(c => c.GetType().Name == names[0]) : null;
		if (script == null) return false;
		// A public field that holds null, or that holds something other than a Text or a Slider,
		// falls through to the method lookup below.
		var field = script.GetType().GetField(names[1])?.GetValue(script);
		if (field is Text text) {
			// A field name given with no value clears the text.
			text.text = argument ?? "";
			return true;
		}
		if (field is Slider slider) {
			// The invariant culture makes "44.5" parse whatever the machine's locale. The Slider
			// then clamps the value to 0..maxValue.
			if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float value)) return false;
			slider.value = value;
			return true;
		}
		// Only public instance methods declared on the script's own class qualify, not inherited
		// ones. The method must take no parameter when there is no argument, and exactly one when
		// there is.
		var method = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
			.FirstOrDefault(m => m.Name == names[1] && m.GetParameters().Length == (argument == null ? 0 : 1));
		if (method == null) return false;
		object[] arguments = null;
		if (argument != null) {
			try {
				// A string becomes the parameter's type, for example "3" becomes an int. Other
				// exceptions are not caught here, such as the InvalidCastException that
				// Convert.ChangeType throws for a type it cannot convert to.
				arguments = new[] { Convert.ChangeType(argument, method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
			} catch (Exception e) when (e is FormatException || e is OverflowException) {
				return false;
			}
		}
		// An exception inside the method is logged by Run and still counts as understood, so the
		// frame and the report follow.
		Run(script, method, arguments);
		return true;
	}

	void Frame() {
		// A scene requested during the previous frame loads before anything else runs, so its
		// scripts run in this frame.
		if (SceneManager.requested != null) Load();
		var starting = notStarted;
		// Emptying the list before the calls means each script's Start runs at most once. It
		// reaches every script of the loaded scene, including those on hidden objects.
		notStarted = new List<MonoBehaviour>();
		foreach (var script in starting) Call(script, "Start");
		foreach (var script in Live()) Call(script, "FixedUpdate");
		// Live is computed again for Update, so an object hidden during FixedUpdate gets no
		// Update.
		foreach (var script in Live()) Call(script, "Update");
	}

	void Load() {
		var name = SceneManager.requested;
		// The request is cleared first, so an unknown name is reported once and the current scene
		// stays.
		SceneManager.requested = null;
		if (!Scene.all.TryGetValue(name, out var build)) {
			Console.Error.WriteLine("no scene named " + name);
			return;
		}
		var built = new Scene();
		build(built);
		// Only objects marked by DontDestroyOnLoad survive, placed ahead of the new ones. Their
		// scripts get no second Awake or Start.
		objects = objects.Where(o => o.keptOnLoad).Concat(built.objects).ToList();
		notStarted = built.objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
		foreach (var script in notStarted) Call(script, "Awake");
		// The lookup ignores case, so this recovers the registered spelling: "main" gives "Main".
		scene = Scene.all.Keys.First(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
		loaded = true;
	}

	List<MonoBehaviour> Live() {
		// The result is a fresh list, in object order and then component order, so scripts that
		// hide objects during a loop do not disturb it.
		return objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
	}

	static void Call(MonoBehaviour script, string name) {
		// The method is looked up by name with no parameters, public or not. Private methods of
		// base classes are not found, as with any GetMethod call.
		var method = script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
		if (method != null) Run(script, method, null);
	}

	// As Unity logs it, an exception from a script is one line on standard error, and the game goes on.
	static void Run(MonoBehaviour script, MethodInfo method, object[] arguments) {
		try {
			method.Invoke(script, arguments);
		} catch (TargetInvocationException e) {
			// Only exceptions thrown inside the invoked method arrive wrapped this way. The line
			// reads, for example, "Class.Update: NullReferenceException: message".
			Console.Error.WriteLine(script.GetType().Name + "." + method.Name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
		}
	}

	// At a scene's load, every object's state; otherwise only what changed, a line each.
	void Report() {
		var states = objects.Select(o => (o.name, properties: State(o).ToList())).ToList();
		// The key is the object's name plus a property that starts with a space or is empty,
		// giving "hero" or "caption text".
		var now = states.SelectMany(o => o.properties.Select(p => (key: o.name + p.property, p.value))).ToList();
		if (loaded) {
			Console.WriteLine("== " + scene);
			foreach (var (name, properties) in states) {
				// A scale of 1 is left out. Trim drops the space in front of an empty property, so
				// a line reads "caption: shown, text \"Start game\"".
				Console.WriteLine(name + ": " + string.Join(", ", properties.Where(p => p != (" scale", "1")).Select(p => (p.property + " " + p.value).Trim())));
			}
		} else {
			foreach (var (key, value) in now) {
				// Only new or changed keys are printed. A key that disappears prints nothing.
				if (!shown.TryGetValue(key, out var old) || old != value) Console.WriteLine(key + ": " + value);
			}
		}
		// The dictionary is replaced after every report, including the full one after a load, so
		// the next action is compared against it.
		shown = now.ToDictionary(p => p.key, p => p.value);
		loaded = false;
	}

	static IEnumerable<(string property, string value)> State(GameObject o) {
		// Each object's shown or hidden state comes first. Its components follow in the order they
		// were added, starting with the Transform that the GameObject constructor adds.
		yield return ("", o.activeSelf ? "shown" : "hidden");
		foreach (var component in o.GetComponents<Component>()) {
			switch (component) {
				case Text text: yield return (" text", "\"" + text.text.Replace("\n", "\\n") + "\""); break;
				case Slider slider: yield return (" value", slider.value + "/" + slider.maxValue); break;
				// The colour is printed as RGBA on a 0..255 scale, so an alpha of 70/255 prints as
				// 70.
				case Image image: yield return (" colour", string.Join(",", new[] { image.color.r, image.color.g, image.color.b, image.color.a }.Select(c => Math.Round(c * 255)))); break;
				case SpriteRenderer renderer: yield return (" sprite", renderer.sprite?.name ?? "none"); break;
				case AudioSource source: yield return (" volume", source.volume + ""); break;
				case CanvasScaler scaler: yield return (" match", scaler.matchWidthOrHeight + ""); break;
				// Only the x of the scale is reported.
				case Transform transform: yield return (" scale", transform.localScale.x + ""); break;
			}
		}
	}
}
