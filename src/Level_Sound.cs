/*
 * Plays this object's clip, if sound is on, once the train has stayed within 7 units for more than
 * 300 idle frames, then restarts that count.
 */
using UnityEngine;

public class Level_Sound : MonoBehaviour
{
	public GameObject trainPos;

	private int idleFrames;

	private int soundFlag;

	private void Awake()
	{
		soundFlag = PlayerPrefs.GetInt("sound");
	}

	private void Update()
	{
		float trainDistance = Vector3.Distance(trainPos.transform.position, transform.position);
		if (trainDistance < 7f && !audio.isPlaying)
		{
			if (idleFrames > 300 && soundFlag == 0)
			{
				audio.Play();
				idleFrames = 0;
			}
			idleFrames++;
		}
	}
}
