using UnityEngine;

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
        GooglePlayManager.Instance.SigningIn();
        #endif
    }


    public void DisConnectFromPlayService()
    {
        #if UNITY_ANDROID
        GooglePlayManager.Instance.SigningOut();
        #endif
    }

    #endregion

}
}
