/*
 * Opens the help dialog one second after start and locks DrawLineManager input until OnClose.
 * Level 6 shows it once per run through the static isShow. Higher levels show it only while the
 * saved flag is still true, and each showing clears it.
 */
using UnityEngine;
public class HelpShiftControl : MonoBehaviour {

	public GameObject HelpDialog;
    static BoolPrefs isNotShow = null;
    public static bool isShow;
	void OpenDialog() {
		DrawLineManager.instance.lockInput = true;
		HelpDialog.SetActive(true);
	}
	
	void Awake() {
        isNotShow = new BoolPrefs("HelpShiftControlNotShow");
    }
	void Start () {
        if (GameController.curLevel == 6 && !isShow) {
			Invoke("OpenDialog", 1f);
			isNotShow.val = false;
			isShow = true;
		}
		if (GameController.curLevel > 6 && isNotShow.val) {
			Invoke("OpenDialog",1f);
			isNotShow.val = false;
		}
	}

	public void OnClose() {
		HelpDialog.SetActive(false);
		DrawLineManager.instance.lockInput = false;
	}
}
