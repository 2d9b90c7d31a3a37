using UnityEngine;

public class loboMenu : MonoBehaviour {

	public float tiempo;
	public Animator anim;
	public AudioClip aullido;
	// Use this for initialization
	void Start () {
		// First howl comes 5 s after start, then every 25 s.
		tiempo=5;
	}//mnd
	
	// Update is called once per frame
	void Update () {
		tiempo-=Time.deltaTime;
		if(tiempo<0){
			tiempo=25;
			aullar();
		}
	}//end update

	public void aullar(){
		anim.SetTrigger("aullar");
		GetComponent<AudioSource>().PlayOneShot(aullido,1);
	}//end aullar
}//end class
