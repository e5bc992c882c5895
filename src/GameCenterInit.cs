/*
 * Reads the Play Games platform instance when the object wakes.
 */
using UnityEngine;
using GooglePlayGames;

public class GameCenterInit : MonoBehaviour{

	void Awake ()
    {
        GooglePlayGames.PlayGamesPlatform platform = GooglePlayGames.PlayGamesPlatform.Instance;
    }
}
