/*
 * Keeps the enemy-tagged objects inside this object's trigger in arrival order and aims three
 * flameAngular components at the first one. The trigger callbacks add and remove entries, and
 * Update checks the head of the list every frame. A live head becomes the sphere of all three
 * flames and the clip plays. A destroyed or dead head is dropped and the targets are cleared. When
 * the list is empty, the sound pauses and the targets stay null.
 */
using UnityEngine;
using System.Collections.Generic;

public 
class		chooseEnemy: MonoBehaviour {

	public GameObject	flame1;
	public GameObject	flame2;
	public GameObject	flame3;
	private flameAngular	f1;
	private flameAngular	f2;
	private flameAngular	f3;
	private AudioSource		source;
	public AudioClip		clip;
	/// <summary>
	/// Index 0 is the current target, so one enemy keeps the focus until it leaves, dies or is
	/// destroyed.
	/// </summary>
	public	List<GameObject>	enemies = new List<GameObject>();

	void			Start ()
					{
						// Needs an AudioSource on this same GameObject.
						source = gameObject.GetComponent<AudioSource>();
						source.clip = clip;
						f1 = flame1.GetComponent<flameAngular>();
						f2 = flame2.GetComponent<flameAngular>();
						f3 = flame3.GetComponent<flameAngular>();
					}

	void				Update ()
						{
							if (enemies.Count > 0)
							{
								// Unity's overloaded null check is also true for destroyed
								// objects, which catches enemies destroyed while still listed.
								if (enemies[0] != null)
								{
									if (!source.isPlaying)
									{
										source.Play();
									}
									f1.sphere = enemies[0];
									f2.sphere = enemies[0];
									f3.sphere = enemies[0];
									health	ene = enemies[0].GetComponent<health>();
									if (ene.life <= 0)
									{
										// The next entry moves to index 0 and is targeted on the
										// following frame.
										enemies.Remove(enemies[0]);
										f1.sphere = null;
										f2.sphere = null;
										f3.sphere = null;
									}
								}
								else
								{
									source.Pause();
									enemies.Remove(enemies[0]);
									f1.sphere = null;
									f2.sphere = null;
									f3.sphere = null;
								}
							}
							else
							{
								source.Pause();
								f1.sphere = null;
								f2.sphere = null;
								f3.sphere = null;
							}
						}

	void			OnTriggerEnter(Collider other)
						{
							if (other.tag == "enemy")
								enemies.Add(other.gameObject);
						}

	void			OnTriggerExit(Collider other)
						{
							if (other.tag == "enemy")
								enemies.Remove(other.gameObject);
						}
}
