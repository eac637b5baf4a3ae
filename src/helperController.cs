/*
 * Steps through a sequence of panels. Each dalee call hides them all, shows the next one, and
 * loads MainScene once the last index is reached.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class helperController : MonoBehaviour {

	public GameObject[] obj;

	int k, i;

	public void dalee () {
		k++;
		closeAll();
		obj[k].SetActive(true);
		print(k);
		// With 4 panels, the third call sets k to 3, shows obj[3] and loads the scene.
		if (k > obj.Length - 2) {
			SceneManager.LoadScene("MainScene");
		}
	}

	void closeAll() {
		i = 0;
		while (i < obj.Length) {
			obj[i].SetActive(false);
			i++;
		}
	}
}
