using UnityEngine;

	/// <summary>
	/// Plays this object's default animation once, after delayTime seconds.
	/// </summary>
	public class UIDelayAnim : MonoBehaviour
	{
		public 	float	delayTime = 0;		//遅延時間
		private	bool	flagCount = true;


		// Use this for initialization
		void Start() {
		}
		
		// Update is called once per frame
		void Update() {
			if(flagCount)
			{
				if(delayTime < 0)
				{
					gameObject.animation.Play();
					flagCount = false;
				}
			    // The countdown also runs on the trigger frame; a delay of zero still waits one
			    // frame.
			    delayTime -= Time.deltaTime;
			}
		}
	}
