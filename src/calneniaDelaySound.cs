using UnityEngine;

	/// <summary>
	/// Plays this object's audio once, after delayTime seconds of frames have passed.
	/// </summary>
	public class calneniaDelaySound : MonoBehaviour
	{
		public float delayTime = 0;		//遅延時間
		private	bool	flag = true;

		// Use this for initialization
		void Start() {
		
		}
		
		// Update is called once per frame
		void Update() {
			if(flag)
			{
				// Only a negative delay triggers, so a delay of zero still plays one frame late.
				if(delayTime < 0)
				{
					gameObject.audio.Play();
					flag = false;
				}
				else
				{
			    	delayTime -= Time.deltaTime;
				}
			}
		}
	}
