/*
 * Drives an enemy that tracks the Target and a bullet-tagged object each frame, attacks the Target
 * up close, and dies on its second bullet hit. Update measures both distances and calls Attack.
 * Attack drains gui_script.HEALTH on timers and sets kill1, which shows the fullscreen tex
 * overlay. A nearby bullet starts a chase through dead, once only. Walking and running are chained
 * by name with Invoke and InvokeRepeating, and most methods act only while gui_script.stopescene
 * is false.
 */
using System;
using UnityEngine;

[Serializable]
public class elephantscript : MonoBehaviour
{
	public int count;

	public Transform Target;

	public int Distanc;

	public Texture tex;

	public bool kill1;

	public int DistBull;

	public GameObject bullet;

	public bool dead;

	public int i;

	public bool Active;

	public float delay;

	public float adelay;

	public virtual void Start()
	{
		if (!gui_script.stopescene)
		{
			// Resetting DistBull to 100 every 0.02 s stops a distance to a bullet that has since
			// vanished from passing the under-10 check in Update.
			InvokeRepeating("devalue", 0, 0.02f);
		}
	}

	public virtual void Update()
	{
		if (dead)
		{
			base.transform.LookAt(Target);
			base.transform.position = Vector3.MoveTowards(base.transform.position, Target.position, Time.deltaTime * 5);
		}
		if (!gui_script.stopescene)
		{
			Distanc = (int)Vector3.Distance(Target.position, base.transform.position);
			Attack();
			if (bullet)
			{
				DistBull = (int)Vector3.Distance(bullet.transform.position, base.transform.position);
			}
			// Active latches so this runs once: on the first bullet within 10 units (9.8 truncates
			// to 9), walking stops, dead starts the chase above, and Walk_To_Player2 follows 2 s
			// later.
			if (DistBull < 10 && !dead && !Active)
			{
				Active = true;
				CancelInvoke("Running");
				CancelInvoke("Walk_To_Player");
				Invoke("Walk_To_Player2", 2);
				dead = true;
			}
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (!gui_script.stopescene && collision.other.tag == "Bullet")
		{
			print("bullet");
			count++;
			if (count == 1)
			{
				CancelInvoke("Walk_To_Player2");
				CancelInvoke("Running2");
				gameObject.animation.Play("getHit", PlayMode.StopAll);
				Invoke("Walk_To_Player", 1);
			}
			else if (count == 2)
			{
				dead = false;
				gui_script.currentscore++;
				CancelInvoke("Attack");
				CancelInvoke("Running");
				CancelInvoke("Walk_To_Player");
				CancelInvoke("Walk_To_Player2");
				CancelInvoke("Running2");
				gameObject.animation.Play("death", PlayMode.StopAll);
				// Removing the component at once stops Update and OnGUI, so no third hit is
				// counted; the object is destroyed 2 s later so the death clip can play.
				Destroy(gameObject.GetComponent(typeof(elephantscript)));
				Destroy(gameObject, 2);
			}
		}
	}

	public virtual void Walk_To_Player()
	{
		if (!gui_script.stopescene)
		{
			base.transform.LookAt(Target);
			// The cast truncates toward zero, so the sideways jump is -9 to 9 units; for example
			// -3.7 becomes -3, and any roll between -1 and 1 gives 0.
			i = (int)UnityEngine.Random.Range(-10f, 10f);
			Vector3 position = base.transform.position;
			position.x = base.transform.position.x + i;
			base.transform.position = position;
			gameObject.animation.Play("amble", PlayMode.StopAll);
			InvokeRepeating("Running", 0, 0.03f);
		}
	}

	public virtual void Walk_To_Player2()
	{
		if (!gui_script.stopescene)
		{
			base.transform.LookAt(Target);
			i = (int)UnityEngine.Random.Range(-10f, 10f);
			Vector3 position = base.transform.position;
			position.x = base.transform.position.x + i;
			base.transform.position = position;
			gameObject.animation.Play("amble", PlayMode.StopAll);
			InvokeRepeating("Running2", 0, 0.03f);
		}
	}

	public virtual void Running()
	{
		if (!gui_script.stopescene)
		{
			base.transform.Translate(Vector3.forward * Time.deltaTime * 5, Space.Self);
		}
	}

	public virtual void Running2()
	{
		if (!gui_script.stopescene)
		{
			base.transform.Translate(Vector3.forward * Time.deltaTime * 5, Space.Self);
		}
	}

	public virtual void Attack()
	{
		if (!gui_script.stopescene)
		{
			bullet = GameObject.FindGameObjectWithTag("Bullet");
			print("Health " + Distanc);
			// Within 30 units only the attack clip plays; within 6 the enemy also deals damage and
			// plays its sound, halts running and sets kill1.
			if (Distanc < 30)
			{
				Invoke("animat", 0);
				if (Distanc < 6)
				{
					gameObject.animation.Play("TuskComboAttack", PlayMode.StopAll);
					Dam();
					audioplay();
					CancelInvoke("animat");
					CancelInvoke("Running");
					CancelInvoke("Running2");
					kill1 = true;
				}
			}
		}
	}

	public virtual void animat()
	{
		if (!gui_script.stopescene)
		{
			gameObject.animation.Play("TuskComboAttack", PlayMode.StopAll);
		}
	}

	public virtual void OnGUI()
	{
		if (!gui_script.stopescene && kill1)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);
		}
	}

	public virtual void devalue()
	{
		if (!gui_script.stopescene)
		{
			DistBull = 100;
		}
	}

	public virtual void Dam()
	{
		if (!gui_script.stopescene)
		{
			// Zero marks first contact, so damage starts 0.2 s after it and then repeats at most
			// every 0.2 s.
			if (delay == 0)
			{
				delay = Time.time;
			}
			if (delay + 0.2f <= Time.time)
			{
				gui_script.HEALTH -= 5;
				delay = Time.time;
			}
		}
	}

	public virtual void audioplay()
	{
		if (!gui_script.stopescene && live_manue.IsSound)
		{
			if (adelay == 0)
			{
				adelay = Time.time;
			}
			if (adelay + 1 <= Time.time)
			{
				Target.audio.Play();
				print("nva");
				adelay = Time.time;
				if (gui_script.kill)
				{
					Target.audio.Stop();
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
