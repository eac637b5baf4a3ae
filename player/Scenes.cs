// The game's four scenes, built in code as Unity would load them from the project's scene files.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A Scene holds the objects that one build function creates. Load hands them to the Player as the
/// new scene.
/// </summary>
class Scene {
	public readonly List<GameObject> objects = new List<GameObject>();

	// The length of each array field; arrays nothing reads stay empty.
	static readonly Dictionary<string, int> lengths = new Dictionary<string, int> {
		["SceneController.obj"] = 8, ["SceneController.but"] = 7, ["shopController.obj"] = 4,
		["textUpdater.par"] = 4, ["textUpdater.tUP"] = 9, ["textUpdater.tPP"] = 13,
		["inventory.a"] = 7, ["inventory.t"] = 6,
		["shopRashodniki.buy"] = 6, ["shopRashodniki.cell"] = 6, ["shopRashodniki.t"] = 6,
		["shopGun.spr"] = 13, ["shopBag.spr"] = 5, ["shopBag.t"] = 4,
		["armController.arm"] = 7, ["locationController.loc"] = 7, ["map.objects"] = 7,
		["setl.t"] = 8, ["Marks.star"] = 5, ["wearTranslate.d"] = 6, ["wearTranslate.n"] = 6,
		["inventoryTranslate.t1"] = 6, ["inventoryTranslate.gunN"] = 12, ["helperController.obj"] = 4,
	};

	/// <summary>
	/// The keys ignore case, so Open("main") builds Main. The Player shows the key's own spelling
	/// as the scene name.
	/// </summary>
	public static readonly Dictionary<string, Action<Scene>> all = new Dictionary<string, Action<Scene>>(StringComparer.OrdinalIgnoreCase) {
		["Loading"] = BuildLoading, ["StartScene"] = BuildStartScene, ["MainScene"] = BuildMainScene, ["Main"] = BuildMain,
	};

	/// <summary>
	/// The objects list keeps creation order, which becomes the order of Awake, Start, Update and
	/// the report. Components are added in the order given.
	/// </summary>
	public GameObject Add(string name, params Type[] types) {
		var created = new GameObject(name);
		foreach (var type in types) created.AddComponent(type);
		objects.Add(created);
		return created;
	}

	// Each script's public field of a Unity type that is still empty gets a new object named after it.
	void Wire() {
		// ToArray takes a copy because Make adds objects to this same list during the walk, and
		// adding to a List while it is being enumerated throws. Objects made here are not wired
		// themselves.
		foreach (var script in objects.ToArray().SelectMany(o => o.GetComponents<MonoBehaviour>())) {
			foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				var name = script.GetType().Name + "." + field.Name;
				var type = field.FieldType;
				// Fields that a build function set before calling Wire keep the shared object they
				// were given.
				if (field.GetValue(script) != null) continue;
				if (type.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(type.GetElementType())) {
					// A name missing from lengths gets length 0, which is an empty array.
					var array = Array.CreateInstance(type.GetElementType(), lengths.GetValueOrDefault(name));
					// Each element gets its own object, named like "map.objects[3]".
					for (int i = 0; i < array.Length; i++) array.SetValue(Make(type.GetElementType(), name + "[" + i + "]"), i);
					field.SetValue(script, array);
				} else if (typeof(UnityEngine.Object).IsAssignableFrom(type)) {
					field.SetValue(script, Make(type, name));
				}
			}
		}
	}

	object Make(Type type, string name) {
		// A GameObject field gets a new named object. A component field gets a new object carrying
		// that component, and the component is returned.
		if (type == typeof(GameObject)) return Add(name);
		if (typeof(Component).IsAssignableFrom(type)) return Add(name).AddComponent(type);
		// Other Unity types, such as a Sprite or an AudioClip, become named assets and are not
		// added to the objects list.
		var asset = (UnityEngine.Object) Activator.CreateInstance(type);
		asset.name = name;
		return asset;
	}

	static void Hide(IEnumerable<GameObject> hidden) {
		// Hidden objects stay in the list, so they are still found and reported as hidden.
		foreach (var o in hidden) o.SetActive(false);
	}

	static void BuildLoading(Scene s) {
		s.Add("loading", typeof(arg), typeof(LoadingScript));
		s.Add("hint", typeof(Text), typeof(help));
		var music = s.Add("music", typeof(AudioSource), typeof(mainSound));
		// This is set by hand so that mainSound uses the music object's own AudioSource rather
		// than the separate "mainSound.mSound" object that Wire would create.
		music.GetComponent<mainSound>().mSound = music.GetComponent<AudioSource>();
		s.Wire();
	}

	static void BuildStartScene(Scene s) {
		var tutorial = s.Add("tutorial", typeof(helperController)).GetComponent<helperController>();
		s.Wire();
		// Only the first tutorial page stays visible.
		Hide(tutorial.obj.Skip(1));
	}

	static void BuildMainScene(Scene s) {
		s.Add("creation", typeof(AudioSource), typeof(starter));
		var caption = s.Add("caption", typeof(Text), typeof(objTranslate));
		// The caption starts in Russian, and objTranslate's e holds the English.
		caption.GetComponent<Text>().text = "Начать игру";
		caption.GetComponent<objTranslate>().e = "Start game";
		s.Wire();
	}

	static void BuildMain(Scene s) {
		// All of Main's scripts sit on one object, in this order, which is the order Awake and
		// Update reach them.
		var game = s.Add("game", typeof(AudioSource), typeof(arg), typeof(research), typeof(SceneController),
			typeof(shopController), typeof(shopRashodniki), typeof(shopGun), typeof(shopBag), typeof(shopArm),
			typeof(armController), typeof(locationController), typeof(map), typeof(Message), typeof(messager),
			typeof(sounds), typeof(levelUP), typeof(die), typeof(setl), typeof(breakingLock), typeof(Marks),
			typeof(inventory), typeof(textUpdater), typeof(radio), typeof(Links), typeof(dateSaver),
			typeof(wearTranslate), typeof(inventoryTranslate));
		// The match is set before autoResol's Awake runs.
		s.Add("Canvas", typeof(CanvasScaler), typeof(autoResol)).GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
		s.Add("explore button", typeof(button));

		var tabs = game.GetComponent<SceneController>();
		// A single Text, named "SceneController.t", serves both fields. It is set before Wire so
		// that Wire leaves both fields alone.
		tabs.t = game.GetComponent<research>().t = s.Add("SceneController.t").AddComponent<Text>();
		// A single "hero" object serves all four fields.
		tabs.main = game.GetComponent<Message>().hero = game.GetComponent<breakingLock>().hero = game.GetComponent<die>().hero = s.Add("hero");
		s.Wire();

		// Wire makes plain GameObjects for GameObject arrays, so the Images that the colours live
		// on are added afterwards.
		foreach (var o in tabs.but.Concat(game.GetComponent<map>().objects).Concat(game.GetComponent<Marks>().star)) o.AddComponent<Image>();
		game.GetComponent<shopGun>().gunObj.AddComponent<SpriteRenderer>();
		game.GetComponent<shopBag>().bagObj.AddComponent<SpriteRenderer>();
		// A Slider's maximum starts at 1 and clamps the value, so without these lines a value of
		// 99 would be kept as 1.
		game.GetComponent<breakingLock>().breakSlider.maxValue = 100;
		game.GetComponent<setl>().sliderDo.maxValue = 2;
		game.GetComponent<textUpdater>().hungS.maxValue = game.GetComponent<textUpdater>().thirstS.maxValue = 100;

		// Only the first tab's panel stays visible. Every shop panel and the trader start hidden.
		Hide(tabs.obj.Skip(1).Concat(game.GetComponent<shopController>().obj).Append(tabs.trader));
		Hide(new[] { game.GetComponent<messager>().m, game.GetComponent<Message>().messagePanel,
			game.GetComponent<breakingLock>().breakPanel, game.GetComponent<die>().diePanel,
			game.GetComponent<Marks>().rateObj, game.GetComponent<map>().yesno, game.GetComponent<setl>().notice,
			game.GetComponent<setl>().noticeAlarm, game.GetComponent<radio>().wave });
	}
}
