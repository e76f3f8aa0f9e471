/*
 * Moves and zooms the attached camera by touch. One dragging finger translates the camera 0.15
 * units per axis, opposite to the drag direction. Two fingers that start together set a baseline
 * distance; while both move, the field of view shrinks by one degree per frame as the fingers
 * spread and grows as they pinch, within 10 to 100.
 */
using UnityEngine;

public class camera_controller : MonoBehaviour {

    /// <summary>
    /// This holds the finger distance from the last two-finger frame, and each pinch step compares
    /// against it.
    /// </summary>
    float touchDist ;
    float fin2dist;
    float xMove=0;
    float yMove=0;
    public float xSpeed = 0.01f;
    public float ySpeed = 0.01f;
	// Update is called once per frame
	void Update () {
        if (Input.touchCount == 1)
        {
            Touch touch = Input.GetTouch(0);

            if (touch.phase == TouchPhase.Moved)
            {
				Vector2 t0sp=touch.deltaPosition;
				
				// Only the sign of deltaPosition counts, so a fast drag moves no farther per frame
				// than a slow one. An axis with zero delta gets no move.
				xMove=yMove=0;
                if (t0sp.x>0)
                { 
                    xMove = 0.15f;
                }
                if (t0sp.x < 0)
                {
                    xMove = -0.15f;
                }

                if (t0sp.y > 0)
                {
                    yMove = 0.15f;
                }
                if (t0sp.y < 0)
                {
                    yMove = -0.15f;
                }
                this.transform.Translate(-xMove, -yMove, 0);
            }
        }
        if (Input.touchCount == 2)
        {
            // The baseline is only set when both touches begin in the same frame. Otherwise the
            // previous touchDist carries over.
            if ((Input.GetTouch(0).phase) == TouchPhase.Began)
            {
                if ((Input.GetTouch(1).phase) == TouchPhase.Began)
                {
                    fin2dist = Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
                    touchDist = fin2dist;

                }

            }
        }
        if (Input.touchCount == 2)
        {
            if ((Input.GetTouch(0).phase) == TouchPhase.Moved)
            {
                if ((Input.GetTouch(1).phase) == TouchPhase.Moved)
                {
                    fin2dist = Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
                    // The 0.5-pixel margin ignores jitter. Example: the distance goes from 200 to
                    // 203 with the field of view at 60, so it drops to 59. A move from 200 to
                    // 200.3 changes nothing.
                    if (fin2dist > touchDist + 0.5f && camera.fieldOfView > 10f)
                    {
                        camera.fieldOfView--;
                    }
                    else if (fin2dist < touchDist - 0.5f && camera.fieldOfView < 100f)
                    {
                        camera.fieldOfView++;
                    }
                    // Moving the baseline every frame makes zoom follow the change since the last
                    // frame, not since the pinch began.
                    touchDist = fin2dist;
                }

            }
        
        }
        
	}
}
