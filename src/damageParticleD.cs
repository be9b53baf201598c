/*
 * Subtracts dmg / 4 from the parent health every quarter second, which is dmg per second.
 */
using UnityEngine;

public 
class	damageParticleD: MonoBehaviour {

	public float	dmg;
	private	float	timer;

	void	Update ()
			{
				timer += Time.deltaTime;
				if (timer >= 0.25)
				{
					health	parent = GetComponentInParent<health>();
					parent.life -= dmg / 4;
					timer = 0f;
				}
			}
}
