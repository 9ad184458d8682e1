/*
 * Keeps vewImage active only while this component is enabled, skipping it when unassigned.
 */
using UnityEngine;

public class LensCamera : MonoBehaviour {
  public GameObject vewImage;
  void OnEnable(){
    if(vewImage!=null){
      vewImage.SetActive(true);
    }
  }

  void OnDisable(){
    if(vewImage!=null){
      vewImage.SetActive(false);
    }
  }
}
