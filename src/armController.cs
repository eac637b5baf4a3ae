/*
 * Shows exactly one armour object by hiding the whole arm array and then activating the entry at
 * arg.myArm.n. n must be a valid index into that array.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class armController : MonoBehaviour {

	public GameObject[] arm;
	int i;

	void closeAll() {
		i = 0;
		while (i < arm.Length) {
			arm[i].SetActive(false);
			i++;
		}
	}

	public void checkArm () {
		closeAll();
		arm[arg.myArm.n].SetActive(true);
	}

	void Start () {
		checkArm();
	}
}
