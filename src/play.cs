/*
 * Runs the title menu: shows ads on the first menu load, plays menu music while sound is on, and
 * offers buttons that load scene 1, call Share.share or load scene 14.
 */
using UnityEngine;

public class play : MonoBehaviour {

public Texture playbutton;
public Texture playbuttonh;
public Texture playbuttonO;
public Texture share;
public Texture help;
public AudioClip otherclip;
static public int add;

 	public virtual void Start() {
	playbutton=playbuttonO;
	// add is static and keeps its value across scene loads; the first Start sees 0 and shows ads,
	// then add becomes 20 and later loads skip them.
	if(add<10)
	{
	if (Application.platform != RuntimePlatform.WindowsEditor)
			{
			Share.InitializeAdmob();
			Share.DisplayAdmob();
			}
	Share.leadBoltInstertitial();
	}
	add+=20;
	if(live_manue.IsSound)
	audio.Play();
	}

  	public virtual void Update () {
	if(!live_manue.IsSound)
		audio.Stop();
	}

  	public virtual void OnGUI() {
		if (GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.5f,Screen.width*0.3f,Screen.height*0.25f),playbutton,string.Empty))
			{
			if(live_manue.IsSound)
				{
				audio.clip=otherclip;
				audio.PlayOneShot(audio.clip);
				}
			playbutton=playbuttonh;
			// The stored high score is copied into score.hsc before scene 1 loads.
			score.hsc = PlayerPrefs.GetInt("high_score");
			Application.LoadLevel(1);
			
			
			}
		if (GUI.Button(new Rect(Screen.width*0.46f,Screen.height*0.78f,Screen.width*0.1f,Screen.height*0.15f),share,string.Empty))
			{Share.share();}
		if (GUI.Button(new Rect(Screen.width*0.85f,Screen.height*0.15f,Screen.width*0.1f,Screen.height*0.15f),help,string.Empty))
			{Application.LoadLevel(14);}
	}
}
