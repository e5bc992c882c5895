/*
 * Activates the Play Games platform in Awake, then initializes GooglePlayManager in Start.
 */
using UnityEngine;
using GooglePlayGames;

namespace Seldetec
{
	public class gpSignIn : MonoBehaviour
	{
	
		public gpSignIn ()
		{
		}

		void Awake ()
		{
			PlayGamesPlatform.Activate ();
		}

		void Start ()
		{
			GooglePlayManager.Instance.Initialize ();
		}
	}
}
