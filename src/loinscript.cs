/*
 * Runs the same chase, attack and two-hit death cycle as elephantscript for a second enemy, using
 * the run and clawsAttackCombo clips and logging no distance. Its state lives in public fields
 * that Update reads each frame, while shared game state sits in static fields of gui_script and
 * live_manue.
 */
using System;
using UnityEngine;

[Serializable]
public class Loinscript : MonoBehaviour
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
			InvokeRepeating("devalue", 0, 0.02f);
		}
	}

	public virtual void Update()
	{
		if (dead)
		{
			// The chase ignores stopescene and moves at most 5 units per second straight toward
			// Target.
			base.transform.LookAt(Target);
			base.transform.position = Vector3.MoveTowards(base.transform.position, Target.position, Time.deltaTime * 5);
		}
		if (!gui_script.stopescene)
		{
			Distanc = (int)Vector3.Distance(Target.position, base.transform.position);
			// Attack runs first because it re-finds the bullet whose distance is measured next.
			Attack();
			if (bullet)
			{
				DistBull = (int)Vector3.Distance(bullet.transform.position, base.transform.position);
			}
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
			// A first hit cancels the Walk_To_Player2 chase, plays getHit and restarts walking 1 s
			// later; a second hit kills.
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
				Destroy(gameObject.GetComponent(typeof(Loinscript)));
				Destroy(gameObject, 2);
			}
		}
	}

	public virtual void Walk_To_Player()
	{
		if (!gui_script.stopescene)
		{
			base.transform.LookAt(Target);
			i = (int)UnityEngine.Random.Range(-10f, 10f);
			Vector3 position = base.transform.position;
			position.x = base.transform.position.x + i;
			base.transform.position = position;
			gameObject.animation.Play("run", PlayMode.StopAll);
			// Running is called every 0.03 s and steps along the facing set by LookAt by 5 times
			// the frame's deltaTime.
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
			gameObject.animation.Play("run", PlayMode.StopAll);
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
			if (Distanc < 30)
			{
				// A zero-delay Invoke plays the claw clip through animat; inside 6 units that
				// Invoke is cancelled because the clip is played directly.
				Invoke("animat", 0);
				if (Distanc < 6)
				{
					gameObject.animation.Play("clawsAttackCombo", PlayMode.StopAll);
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
			gameObject.animation.Play("clawsAttackCombo", PlayMode.StopAll);
		}
	}

	public virtual void OnGUI()
	{
		if (!gui_script.stopescene && kill1)
		{
			// kill1 is not cleared in this component, so after the first close attack the tex
			// overlay stays until the component is removed.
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
			if (delay == 0)
			{
				// A zero delay marks first contact and is seeded with the current time: contact at
				// 3.0 s gives the first 5 damage at a call on or after 3.2 s, then at most one
				// every 0.2 s.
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
			// Uses the same first-call seeding as Dam with a 1 s period; the sound needs
			// live_manue.IsSound and is stopped right after starting if gui_script.kill is set.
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
