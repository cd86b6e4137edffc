/*
 * Keeps a single instance that persists across scene loads. Any later copy destroys its own
 * GameObject in Awake, and only the first copy survives.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {

		private static BgSoundController instance =null;
		public static BgSoundController Instance {
				get{ return instance;}
		}


		void Awake()
		{
				if (instance != null && instance != this) {
						Destroy (this.gameObject);
						return;
				} else {
						instance = this;
				}
				DontDestroyOnLoad (this.gameObject);
		}	
}
