/*
 * Grows this object from zero scale once its sprite becomes visible, and counts 3D trigger
 * entries, removing its Drag component on each.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class scalingoftomatoes : MonoBehaviour {
	bool checkfortomatoesscaling = true;
	public int count = 1;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (count == 13) {
			Debug.Log ("hi");
		}
		if (gameObject.GetComponent<SpriteRenderer> ().enabled == true && checkfortomatoesscaling == true) {
			checkfortomatoesscaling = false;
			StartCoroutine (scalingfortomatoes());
		}
	}
	IEnumerator scalingfortomatoes()
	{
		float i = 0.00f;
		while (i < 0.15) {
			// GetComponentInChildren checks this object first, so its own Transform grows from 0
			// to about 0.15 in 0.01 steps every 0.2 s, roughly 3 s.
			gameObject.GetComponentInChildren <Transform>().localScale = new Vector3 (i, i, 0.0f);
			yield return  new WaitForSeconds (0.2f);
			i = i + 0.01f;
		}
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		Debug.Log ("triggered");
	}
	void OnTriggerEnter(Collider coll)
	{
		count = count + 1;
		Destroy(gameObject.GetComponent<Drag>());
		Debug.Log ("triggered");
	}
}
