/*
 * Shows only the scenery object for the hero's current location, arg.i.loc. map calls changeLoc
 * after a move.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class locationController : MonoBehaviour {

	public GameObject[] loc;
	int i;

	void closeAll() {
		i = 0;
		while (i < loc.Length) {
			loc[i].SetActive(false);
			i++;
		}
	}

	void Start () {
		changeLoc();
	}

	public void changeLoc () {
		closeAll();
		loc[arg.i.loc].SetActive(true);
	}
}
