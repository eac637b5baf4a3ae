/*
 * Handles death. dieF hides the hero, shows the death panel, resets arg's statics to the same
 * defaults arg starts with and deletes their saved keys. timerRate becomes -2 and is stored;
 * arg.Start will load it because it is nonzero. restart loads the start scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class die : MonoBehaviour {

	public GameObject hero;
	public GameObject diePanel;

	public void dieF() {
		hero.SetActive(false);
		diePanel.SetActive(true);
		arg.i = null;
		arg.i = new arg.hero();

		arg.myGun = null;
		arg.myGun = new arg.gun("Помповый дробовик", 5, 2, 0, 0);
		arg.myBag = null;
		arg.myBag = new arg.bag("Потёртая сумка", 2, 0);
		arg.myArm = null;
		arg.myArm = new arg.arm("Комбез", 0, 0, 0);


		PlayerPrefs.DeleteKey("iSave");
		PlayerPrefs.DeleteKey("gunSave");
		PlayerPrefs.DeleteKey("bagSave");
		PlayerPrefs.DeleteKey("armSave");

		arg.timerRate = -2f;
		PlayerPrefs.SetFloat("timerRate", arg.timerRate);
	}
	public void restart() {
		SceneManager.LoadScene("startScene");
	} 
}
