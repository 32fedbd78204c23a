/*
 * On trigger enter, tweens this object to (4, -1.9) in 0.1 s and hides the sprite of
 * handforseedpack (5). On exit, tweens it to (3.2, 1.9).
 */
using UnityEngine;

public class t : MonoBehaviour

{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    void OnTriggerEnter(Collider col)
    {
        iTween.MoveTo(this.gameObject, new Vector3(4, -1.9f, 0), 0.1f);

        GameObject.Find("handforseedpack (5)").GetComponent<SpriteRenderer>().enabled = false;
    }
    void OnTriggerStay(Collider col)
    {

    }
    void OnTriggerExit(Collider col)
    {
        iTween.MoveTo(this.gameObject, new Vector3(3.2f, 1.9f, 0), 0.1f);
    }
}
