/*
 * Ensures a GameManager on each scene load: it instantiates the prefab if none exists, otherwise
 * re-runs Start on the surviving one, because Unity calls Start only once per component.
 */
using UnityEngine;
public class Loader : MonoBehaviour 
{
    public GameObject gameManager;

    void Awake()
    {
        if (GameManager.Instance == null)
        {
            Debug.Log("instantiate gameManager");
            Instantiate(gameManager);
        }else{
            Debug.Log("GameManager already found, running Start()");
            GameManager.Instance.Start();
        }
    }

}
