/*
 * Plays a promo video every ten seconds next to a button that opens a store page. The click is
 * saved through PlayerData.isNotClickedDecay, and on later starts the promo object is destroyed
 * and moreGames is shown instead.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;
using System.Collections;
public class DecayPromo : MonoBehaviour {
	
	public VideoPlayer player;
	public Button decayButton;
	public GameObject moreGames;

	private IEnumerator adsProc () {
		while (true) {
			player.Play();
			yield return new WaitForSeconds(10f);
		}
	}
	
	public void OnDecay() {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.decay");
		PlayerData.isNotClickedDecay.val = false;
	}
	
	void Start () {
		if (!PlayerData.isNotClickedDecay.val) {
			decayButton.interactable = false;
			GameObject.DestroyImmediate(gameObject);
			moreGames.SetActive(true);
			return;
		}
		StartCoroutine(adsProc());
		moreGames.SetActive(false);
	}
}
