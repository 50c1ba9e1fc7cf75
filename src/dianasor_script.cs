/*
 * Drives an enemy that chases Target: it measures its distance each frame, reacts once when a
 * tagged bullet comes near, dies after four bullet hits, and close to Target drains
 * gui_script.HEALTH, plays Target's sound and covers the screen with tex. Movement runs on
 * Invoke/InvokeRepeating timers, so each state change cancels the other state's timers by name.
 * Most methods do nothing while gui_script.stopescene is set.
 */
using UnityEngine;


public class dianasor_script : MonoBehaviour {
	
/// <summary>
/// Bullet hits so far; only the first and fourth hit trigger a reaction.
/// </summary>
public int count;
public Transform Target;
public int Distanc;
public Texture tex;
public bool kill1 = false;
public int DistBull;
public GameObject bullet;
public bool dead = false;
public int i;
public bool Active = false;
/// <summary>
/// Time of the last damage tick in Dam; 0 means no tick has happened yet.
/// </summary>
public float delay=0;
public float adelay=0;

  	public virtual void Start () {
	// Resets DistBull every 0.02 s, so an old bullet distance is overwritten when no bullet is
	// found and Update skips the measurement.
	if(!gui_script.stopescene)
	InvokeRepeating("devalue",0,0.02f);
	}
	
  	public virtual void Update () {
	// Once a bullet has come near, the enemy steers straight at Target at 5 units per second, even
	// while the scene is stopped.
	if(dead==true){
		transform.LookAt(Target);
		transform.position = Vector3.MoveTowards(transform.position,Target.position,Time.deltaTime*5);}
	if(!gui_script.stopescene){
	Distanc = (int) Vector3.Distance(Target.position,transform.position);
	Attack();
	if(bullet)
		DistBull =(int) Vector3.Distance(bullet.transform.position,transform.position);
	// Active lets this reaction happen only once; Walk_To_Player2 starts the run 2 s later.
	if(DistBull<10 && dead == false && Active == false)
			{Active = true;CancelInvoke("Running");CancelInvoke("Walk_To_Player");
			Invoke("Walk_To_Player2",2);dead=true;}	}		
	}	
  
  
	public virtual void OnCollisionEnter (Collision collision) {
	if(!gui_script.stopescene)
		{
		if(collision.other.tag=="Bullet")
			{   print("bullet");
			count++;
				// The first hit interrupts that run, plays swing1 and starts the normal run after
				// 1 s; hits 2 and 3 only add to count.
				if(count == 1)
					{	
					CancelInvoke("Walk_To_Player2");CancelInvoke("Running2");
					animation.Play("swing1",PlayMode.StopAll);Invoke("Walk_To_Player",1);
					}
				else if(count==4)
					{
					dead=false;
					gui_script.currentscore++;
					CancelInvoke("Attack");
					CancelInvoke("Running");CancelInvoke("Walk_To_Player");
					CancelInvoke("Walk_To_Player2");CancelInvoke("Running2");
					animation.Play("die",PlayMode.StopAll);
					// Removing this component stops all its logic, while the object stays 4 s so
					// the die animation can play.
					Destroy(this);
					Destroy(gameObject,4);
					}
					
				
			}
		}
	}
  
  	public virtual void Walk_To_Player () {
	if(!gui_script.stopescene)
	{	
	  transform.LookAt(Target);
	  // The cast truncates toward zero, so a roll of -3.7 shifts the enemy 3 units left along x
	  // before the run starts.
	  i = (int)Random.Range(-10f,10f);
	  Vector3 pos = transform.position;
	  pos.x=transform.position.x+i;
	  transform.position = pos;
	  animation.Play("run",PlayMode.StopAll);
	  InvokeRepeating("Running",0,0.03f);
	}
	}
	
  	public virtual void Walk_To_Player2 () {
	if(!gui_script.stopescene)
	{
	  transform.LookAt(Target);
	  i = (int)Random.Range(-10f,10f);
	  Vector3 pos = transform.position;
	  pos.x=transform.position.x+i;
	  transform.position = pos;
	  animation.Play("run",PlayMode.StopAll);
	  InvokeRepeating("Running2",0,0.03f);
	}
	}
	
  	public virtual void Running () {
	if(!gui_script.stopescene)
	transform.Translate(Vector3.forward*Time.deltaTime*5);
	}
  	public virtual void Running2 () {
	if(!gui_script.stopescene)
	transform.Translate(Vector3.forward*Time.deltaTime*5);
	}

  	public virtual void Attack () {
	if(!gui_script.stopescene)
	{
	bullet= GameObject.FindGameObjectWithTag("Bullet");
	print("Health "+Distanc);
		// Under 30 units the run animation starts; under 6 the enemy stops moving, deals damage,
		// plays sound and sets kill1 for OnGUI.
		if(Distanc<30)
			{
			Invoke("animat",0);
				if(Distanc<6)
				{
				animation.Play("run",PlayMode.StopAll);
				Dam();audioplay();
				CancelInvoke("animat");CancelInvoke("Running");CancelInvoke("Running2");
				kill1=true;
				
				
				}
			
				
			}
	}
	}
	
	public virtual void animat()
	{
	if(!gui_script.stopescene)
	animation.Play("run",PlayMode.StopAll);
	}
	public virtual void OnGUI()
	{
	if(!gui_script.stopescene)
		if(kill1==true)
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),tex);
	}
  	public virtual void devalue () {
	if(!gui_script.stopescene)
	DistBull=100;
	}
	
	public virtual void Dam()
	{
	if(!gui_script.stopescene)
	{
	// A first call at t=3.0 only records the time; a call at t=3.2 or later takes 5 HEALTH and
	// restarts the 0.2 s wait.
	if(delay==0)
		delay=Time.time;
	if( delay + 0.2f <= Time.time)
		{
		gui_script.HEALTH-=5;
		delay=Time.time;
		}
	}
	}
	public virtual void audioplay()
	{
	if(!gui_script.stopescene)
		{
		if(live_manue.IsSound)
			{
			// Same throttle as Dam with a 1 s gap; the sound stops at once when gui_script.kill is
			// set.
			if(adelay==0)
				adelay=Time.time;
			if(adelay+1<=Time.time)
			{
			Target.audio.Play();
			print("nva");
			adelay=Time.time;
			if(gui_script.kill)
				Target.audio.Stop();
			}
			}
		}
	}
}
