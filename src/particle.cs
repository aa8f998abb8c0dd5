/*
 * On wake, turns on legacy ParticleEmitter emission and sets ParticleAnimator damping to zero.
 */
using UnityEngine;

public class particle : MonoBehaviour {
	
	// Use this for initialization
	public virtual void  Awake (){
		(GetComponent(typeof(ParticleEmitter)) as ParticleEmitter).emit = true;
		(GetComponent(typeof(ParticleAnimator)) as ParticleAnimator).damping = 0;
	}
}
