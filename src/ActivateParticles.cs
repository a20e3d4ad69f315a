/*
 * Swaps a sprite for a particle burst: the parameterless ActivateParticle hides this object's
 * sprite and plays the first child particle system, and enabling the object again shows the
 * sprite.
 */
using UnityEngine;
using GAF;
using GAF.Core;
public class ActivateParticles : MonoBehaviour {
	ParticleSystem particle;
	GAFMovieClip clip;
	// Use this for initialization
	void Start () {
		particle = GetComponentInChildren<ParticleSystem>();
		// Needs at least two children, and the second must carry the GAF clip, or GetChild throws.
		clip = transform.GetChild (1).gameObject.GetComponent<GAFMovieClip> ();
	}
	
	// Update is called once per frame
	void Update () {

	}
	public void ActivateParticle(){
		this.GetComponent<SpriteRenderer> ().enabled = false;
			particle.Play ();

	}
	public void ActivateParticle(bool status){
		clip.gotoAndPlay (3);
	}
	void OnEnable(){
		this.GetComponent<SpriteRenderer> ().enabled = true;

	}
}
