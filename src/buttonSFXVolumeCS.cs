/*
 * Sound-effects volume button that works like the music button, except that "SFXVolume" sets
 * AudioListener.volume directly, scaling all audio. The volume is applied in Awake and after every
 * click; joystick button 4 also clicks it, and the label refreshes each frame.
 */
using UnityEngine;
//buttonSFXVolumeCS/// 
public class buttonSFXVolumeCS : MonoBehaviour 
{
	public Material[] materials;
	public TextMesh teksti;
	AudioSource myAudio;
	string konvertoitu;
	public bool disableIfNotPaused = false;
	public Renderer rendi;
	void Awake()
	{
		rendi = GetComponent<Renderer>();
		if(GetComponent<AudioSource>() != null)
		{
			myAudio = GetComponent<AudioSource>();
		}
		
		// Applied on load so the saved volume takes effect without a click; GetFloat returns 0 for
		// a missing key, which mutes audio until a value is stored.
		AudioListener.volume = PlayerPrefs.GetFloat("SFXVolume");

        konvertoitu = string.Empty + LocalizationManager.Instance.data[(PlayerPrefs.GetInt("Language"))]["SFX"];
		konvertoitu = konvertoitu.Replace("\\N", "\n");
		
        if (teksti)
        {
           if(PlayerPrefs.GetFloat ("SFXVolume") > 0)
				{
				 teksti.text = konvertoitu+": "+(PlayerPrefs.GetFloat ("SFXVolume") * 100f) +"%";
				}else{
				 teksti.text = konvertoitu+": OFF";
				}

        }
	}
	
	void Update()
	{
		if(Input.GetButtonDown("joystick 1 button 4"))
		{
			Click ();
		}
			if(PlayerPrefs.GetFloat ("SFXVolume") > 0)
			{
			 teksti.text = konvertoitu+": "+(PlayerPrefs.GetFloat ("SFXVolume") * 100f) +"%";
			}else{
			 teksti.text = konvertoitu+": OFF";
			}
	}
	
	
	void Click()
	{
        if (materials.Length > 1)
        {
            rendi.material = materials[1];
        }

		
        if (myAudio)
        {
            myAudio.Play();
        }

        if (materials.Length > 0)
        {
            rendi.material = materials[0];
        }

		
				// Same 0.2 cycle as music, for example 0.8, then 1, then 0, then 0.2; "MuteSFX"
				// exists only while the volume is wrapped to 0.
				if(PlayerPrefs.GetFloat ("SFXVolume") > 0)
				{
					if(PlayerPrefs.GetFloat ("SFXVolume") < 1)
					{
					PlayerPrefs.SetFloat ("SFXVolume", PlayerPrefs.GetFloat ("SFXVolume") + 0.2f);
					PlayerPrefs.DeleteKey("MuteSFX");
					}else{PlayerPrefs.SetFloat ("SFXVolume", 0);
					PlayerPrefs.SetInt("MuteSFX", 0);
					}
				}else{
				PlayerPrefs.SetFloat ("SFXVolume", PlayerPrefs.GetFloat ("SFXVolume") + 0.2f);
					PlayerPrefs.DeleteKey("MuteSFX");
				}
		
		AudioListener.volume = PlayerPrefs.GetFloat("SFXVolume");

	}
}
