/*
 * Does the same first-in targeting as chooseEnemy, but for three acidAngular components through
 * their enemy field, and with no audio. Trigger entry and exit of enemy-tagged objects also log
 * "+1" and "-1".
 */
using UnityEngine;
using System.Collections.Generic;

public 
class		chooseEnemyAcid: MonoBehaviour {

	public GameObject	flame1;
	public GameObject	flame2;
	public GameObject	flame3;
	private acidAngular	f1;
	private acidAngular	f2;
	private acidAngular	f3;
	public	List<GameObject>	enemies = new List<GameObject>();

	void			Start ()
					{
						f1 = flame1.GetComponent<acidAngular>();
						f2 = flame2.GetComponent<acidAngular>();
						f3 = flame3.GetComponent<acidAngular>();
					}

	void				Update ()
						{
							if (enemies.Count > 0)
							{
								// The Unity null check is true for destroyed enemies, which are
								// dropped here without a health lookup.
								if (enemies[0] != null)
								{
									f1.enemy = enemies[0];
									f2.enemy = enemies[0];
									f3.enemy = enemies[0];
									health	ene = enemies[0].GetComponent<health>();
									if (ene.life <= 0)
									{
										// Removing the dead head lets the next listed enemy take
										// over on the next frame.
										enemies.Remove(enemies[0]);
										f1.enemy = null;
										f2.enemy = null;
										f3.enemy = null;
									}
								}
								else
								{
									enemies.Remove(enemies[0]);
									f1.enemy = null;
									f2.enemy = null;
									f3.enemy = null;
								}
							}
							else
							{
								f1.enemy = null;
								f2.enemy = null;
								f3.enemy = null;
							}
						}

	void			OnTriggerEnter(Collider other)
						{
							if (other.tag == "enemy")
							{
								Debug.Log ("+1");
								enemies.Add(other.gameObject);
							}
						}

	void			OnTriggerExit(Collider other)
						{
							if (other.tag == "enemy")
							{
								Debug.Log ("-1");
								enemies.Remove(other.gameObject);
							}
						}
}
