/*
 * Holds the game's global state in static fields that other scripts read and change directly, and
 * persists it through PlayerPrefs. Start replaces the defaults with any hero, gun, bag and armour
 * objects stored as JSON, plus timerRate and haveAds. FixedUpdate writes all of them back on every
 * physics step while the hero's hp is above zero. die swaps these statics for fresh defaults.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class arg : MonoBehaviour {

	public static float timerRate = 20;
	public static string haveAds = "Yes";
	public static string lang = "eng"; 

	/// <summary>
	/// A new hero has hp and maxhp at 0, so FixedUpdate saves nothing until something raises hp
	/// above zero.
	/// </summary>
	public static hero i = new hero();

	/// <summary>
	/// These three defaults match the objects die rebuilds after a death, so change both places
	/// together.
	/// </summary>
	public static gun myGun = new gun("Помповый дробовик", 5, 2, 0, 0);
	public static bag myBag = new bag("Потёртая сумка", 2, 0);
	public static arm myArm = new arm("Комбез", 0, 0, 0);

	[System.Serializable]
	public class hero {
		public string name = "Pocketer";
		public int lvl = 1;
		public string langSave = "eng";
		public int all = 8;
		public int s = 1;
		public int i = 1;
		public int c = 1;
		public int a = 1;
		public float hp;
		public float maxhp;
		public int day = 1;
		public string perk = "Отсутствует";
		public int rad;
		public int hung;
		public int thirst;
		public int w;
		public int maxw;
		public int cups;
		public int ammo;
		public int exp;
		public int canned;
		public int meat;
		public int water;
		public int med;
		public int cola;
		public int beer;
		public int trash;
		public int settlersDo;
		public int day_s;
		public int settlers = 12;
		public int damage_settlers;
		public int defence_settlers;
		public int food_settlers;
		public int trade_settlers;
		public int ads;
		public int loc;
	}

	[System.Serializable]
	public class gun {
		public string name;
		public int damage;
		public int weight;
		public int price;
		public int num;

		public gun (string name, int damage, int weight, int price, int num) {
			this.name = name;
			this.damage = damage;
			this.weight = weight;
			this.price = price;
			this.num = num;
		}
	}
	[System.Serializable]
	public class bag {
		public string name;
		public int slots;
		public int price;
		public int num;

		/// <summary>
		/// price is not a parameter, so it stays 0 for bags built here.
		/// </summary>
		public bag (string name, int slots, int num) {
			this.name = name;
			this.slots = slots;
			this.num = num;
		}
	}
	[System.Serializable]
	public class arm {
		public string name;
		public int n;
		public int slots;
		public int armor;

		public arm (string name, int n, int slots, int armor) {
			this.name = name;
			this.n = n;
			this.slots = slots;
			this.armor = armor;
		}
	}

	void Start() {

		// Each key is parsed twice, once to test for a non-null result and again to assign it. The
		// default object is kept whenever parsing gives null.
		if (JsonUtility.FromJson<hero>(PlayerPrefs.GetString("iSave")) != null) {
			i = JsonUtility.FromJson<hero>(PlayerPrefs.GetString("iSave"));
		}
		if (JsonUtility.FromJson<gun>(PlayerPrefs.GetString("gunSave")) != null) {
			myGun = JsonUtility.FromJson<gun>(PlayerPrefs.GetString("gunSave"));
		}
		if (JsonUtility.FromJson<bag>(PlayerPrefs.GetString("bagSave")) != null) {
			myBag = JsonUtility.FromJson<bag>(PlayerPrefs.GetString("bagSave"));
		}
		if (JsonUtility.FromJson<arm>(PlayerPrefs.GetString("armSave")) != null) {
			myArm = JsonUtility.FromJson<arm>(PlayerPrefs.GetString("armSave"));
		}

		// A stored value of exactly 0 counts as absent, so a timerRate of 0 is never restored. The
		// -2 that die stores is nonzero and does load.
		if (PlayerPrefs.GetFloat("timerRate") != 0) {
			timerRate = PlayerPrefs.GetFloat("timerRate");
		}
		// haveAds is tested with HasKey instead, so any stored string replaces the default, even
		// an empty one.
		if (PlayerPrefs.HasKey("haveAds")) {
			haveAds = PlayerPrefs.GetString("haveAds");
		}
	}

	void FixedUpdate () {
		// The hp test stops the save loop once hp drops to zero or below, so a dead hero's values
		// are not written back.
		if (i.hp > 0) {
			PlayerPrefs.SetString("iSave", JsonUtility.ToJson(i));
			PlayerPrefs.SetString("gunSave", JsonUtility.ToJson(myGun));
			PlayerPrefs.SetString("bagSave", JsonUtility.ToJson(myBag));
			PlayerPrefs.SetString("armSave", JsonUtility.ToJson(myArm));
			PlayerPrefs.SetFloat("timerRate", timerRate);
			PlayerPrefs.SetString("haveAds", haveAds);
		}
	}
}
