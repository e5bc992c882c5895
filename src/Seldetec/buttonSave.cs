/*
 * Save button: Click swaps to the pressed material and back, restores timeScale to 1, plays its
 * sound if present and asks GooglePlayManager to save.
 */
using UnityEngine;
using GooglePlayGames;
namespace Seldetec{
public class buttonSave : MonoBehaviour 
{
	public Material[] materials;
	public TextMesh teksti;
	int i;
	public string[] names;
    string konvertoitu;


	void Start()
  {


    }
	
	void Click()
    {
        if (materials.Length > 1)
        {
            GetComponent<Renderer>().material = materials[1];
        }


        Time.timeScale = 1.0f;

        if (GetComponent<AudioSource>())
        {
            GetComponent<AudioSource>().Play();
        }

        if (materials.Length > 0)
        {
            GetComponent<Renderer>().material = materials[0];
        }

		GooglePlayManager.Instance.Save ();
    }
}
}
