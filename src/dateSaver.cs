/*
 * Measures time between runs. FixedUpdate keeps storing the current time as text. Start parses the
 * last stored time, subtracts it from now and folds the span into seconds; for example, 1 day 2
 * hours gives 86400 + 7200 = 93600.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class dateSaver : MonoBehaviour {

	[System.Serializable]
	public class dateSave{
		public static DateTime newDate => System.DateTime.Now;
		public string data = newDate + "";
	}

	void Start () {
		dateSave d1 = new dateSave();
		dateSave d2 = new dateSave();
		// If parsing gives null, d2 keeps its own fresh timestamp, so the span comes out near
		// zero.
		d2 = JsonUtility.FromJson<dateSave>(PlayerPrefs.GetString("dateSave")) ?? d2;

		TimeSpan s = Convert.ToDateTime(d1.data) - Convert.ToDateTime(d2.data);

		int days = s.Days;
	 int hours = s.Hours;
 	int minutes = s.Minutes;
 	int seconds = s.Seconds;
 	int number = days * 86400 + hours * 3600 + minutes * 60 + seconds;
	}
	void FixedUpdate () {
		PlayerPrefs.SetString("dateSave", JsonUtility.ToJson(new dateSave()));
	}
}
