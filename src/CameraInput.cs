/*
 * Pans the camera with a two-finger drag and returns it to the origin once every finger lifts.
 * Update follows the second touch's world point between frames, moves the transform by the
 * difference, clamps it to a square of plus or minus maxShift, and passes the negated position to
 * DrawLineManager as pointShift. lockShift blocks panning while the return tween runs.
 */
using UnityEngine;
using DG.Tweening;
public class CameraInput : MonoBehaviour {
		

		int touchID = 0;
		Vector2 lastPosition;
    public bool haveTouch = false;
    bool lockShift = false;
    float maxShift = 4;
		Vector3 GetRawPosition(Vector2 point) {
			return Camera.main.ScreenToWorldPoint(point);
		}
		
        void ShiftCamera(Vector2 shift) {
            transform.position += (Vector3)shift;
            var pos = transform.position;
            // Each axis is clamped on its own, so x 5.2 becomes 4 while y -1 is left unchanged.
            if (pos.x > maxShift) {
                pos.x = maxShift;
            }
            if (pos.x < -maxShift) {
                pos.x = -maxShift;
            }
            if (pos.y < -maxShift) {
                pos.y = -maxShift;
            }
            if (pos.y > maxShift) {
                pos.y = maxShift;
            }
            transform.position = pos;
        }

        int TouchCount() {
            return Input.touchCount;
        }

        Vector2 TouchPoint() {
            // Reads index 1, so this must only run while at least two touches exist.
            return GetRawPosition(Input.touches[1].position);
        }


    

		void Update () {
			if (!lockShift) {
				if (TouchCount() == 2) {
					if (!haveTouch) {
						lastPosition = TouchPoint();
						haveTouch = true;
					}
				} else
					haveTouch = false;
				if (haveTouch) {
					var curPosition =  TouchPoint();
					// Old minus new moves the camera against the finger, so the scene appears to
					// follow the drag.
					var shift = lastPosition - curPosition;
					ShiftCamera(shift);
                    DrawLineManager.instance.pointShift = -transform.position;
					lastPosition = TouchPoint();
				}	
			}
			if (TouchCount() == 0) {
                DrawLineManager.instance.pointShift = new Vector2(0, 0);
				// lockShift keeps new tweens and panning from starting until this tween finishes.
				if (!lockShift && (transform.position.x != 0 || transform.position.y != 0)) {
					lockShift = true;
                    transform.DOMove(new Vector3(0, 0, transform.position.z), 0.3f).OnComplete(() => {
                        lockShift = false;
                    });
				}
				
			}	
		}
	
}
