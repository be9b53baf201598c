/*
 * Creates a growing acid zone that damages the enemies inside it. Start plays the clip once
 * through the parent's AudioSource and sets particleShape's sphere radius to startSize. Update
 * grows that radius, drops destroyed enemies, and every quarter second subtracts dmg / 4 from each
 * tracked enemy's health, which is dmg per second. The trigger callbacks keep the list of
 * enemy-tagged objects.
 */
using UnityEngine;
using System.Collections.Generic;

public 
class			particleAcid: MonoBehaviour {

	public float	startSize = 0.01f;
	public float	finishSize = 0.9f;
	public float	fps = 300f;
	public	float	dmg;
	private	float	timer;
	private float	timer2;
	public	GameObject	particleShape;
	private	List<GameObject>	enemies = new List<GameObject>();
	private	SphereCollider	col;
	private health	h;
	private AudioSource source;
	public AudioClip	clip;

	void		Start ()
					{
						source = GetComponentInParent<AudioSource>();
						source.PlayOneShot(clip);
						col = particleShape.GetComponent<SphereCollider>();
						col.radius = startSize;
					}

	void		Update ()
					{
						timer += Time.deltaTime;
						timer2 += Time.deltaTime;
						// Growth lasts fps/60 seconds, adding finishSize over that time whatever the
						// frame rate; at the defaults that is 5 seconds.
						if (timer < fps / 60)
							col.radius += finishSize / fps * 60 * Time.deltaTime;
						// After a removal, i-- makes the entry that shifted into index i get
						// checked too. The Unity null check also matches destroyed objects.
						for (int i = 0; i < enemies.Count; i++)
						{
							if (enemies[i] == null)
							{
								enemies.Remove(enemies[i]);
								i--;
							}
						}
						// Pruning comes first because a foreach cannot remove entries, and
						// GetComponent on a destroyed object would throw.
						if (timer2 >= 0.25)
						{
							foreach (GameObject ene in enemies)
							{
								h = ene.GetComponent<health>();
								h.life -= dmg / 4;
								timer2 = 0f;
							}
						}
					}

	void		OnTriggerEnter(Collider other)
					{
						if (other.tag == "enemy")
							enemies.Add(other.gameObject);
					}

	void		OnTriggerExit(Collider other)
					{
						if (other.tag == "enemy")
							enemies.Remove(other.gameObject);
					}
}
