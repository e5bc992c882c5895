using UnityEngine;
using GooglePlayGames;

namespace Seldetec {
public class CSharpAPIHelper : MonoBehaviour 
{

    void Start() 
    {
    }

    #region Connection

    public void ConnectToPlayService()
    {
        #if UNITY_ANDROID
        GooglePlayManager.Instance.Initialize();
        #endif
    }


    public void DisConnectFromPlayService()
    {
        #if UNITY_ANDROID
        GooglePlayManager.Instance.SignOut();
        #endif
    }

    #endregion

}
}
