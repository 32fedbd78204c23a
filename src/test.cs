/*
 * Watches twelve tomato objects and runs a one-time scene change once all of them report a count
 * of 1. The change moves game-sence-2 and parents the tomatoes to this object. It turns the bucket
 * into a draggable object with a box collider and no Rigidbody, and activates the truck collider.
 * A hand hint appears a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class test : MonoBehaviour
{

    public GameObject tomatoes;
    public GameObject collideroftruck;
    bool checkformovement=true;
    // Start is called before the first frame update
    void Start()
    {
        // Places this object at (7.58, -2.21, 0) when it starts, whatever position the scene gave
        // it.
        gameObject.transform.position=new Vector3(7.58f,-2.21f,0f);
    }

    // Update is called once per frame
    void Update()
    { 
        // for moving of kk1 scene
        if( checkformovement&&
            GameObject.Find("tomatoes").GetComponent<scalingoftomatoes>().count==1
            && GameObject.Find("tomatoes (1)").GetComponent<scalingoftomatoes>().count==1
            && GameObject.Find("tomatoes (2)").GetComponent<scalingoftomatoes>().count==1
            && GameObject.Find("tomatoes (3)").GetComponent<scalingoftomatoes>().count==1
            && GameObject.Find("tomatoes (4)").GetComponent<scalingoftomatoes>().count==1
            && GameObject.Find("tomatoes (5)").GetComponent<scalingoftomatoes>().count==1
            && GameObject.Find("tomatoes (6)").GetComponent<scalingoftomatoes>().count==1
            && GameObject.Find("tomatoes (7)").GetComponent<scalingoftomatoes>().count==1
            && GameObject.Find("tomatoes (8)").GetComponent<scalingoftomatoes>().count==1
            && GameObject.Find("tomatoes (9)").GetComponent<scalingoftomatoes>().count==1
            && GameObject.Find("tomatoes (10)").GetComponent<scalingoftomatoes>().count==1
            && GameObject.Find("tomatoes (11)").GetComponent<scalingoftomatoes>().count==1)
        {
            // The flag is tested first in the condition. After this line the && chain
            // short-circuits, so the twelve Find calls no longer run every frame.
            checkformovement=false;
            // Moves game-sence-2 to (-9.6, 0.01, 0) over 2 s.
            iTween.MoveTo(GameObject.Find("game-sence-2"),new Vector3(-9.6f,0.01f,0f),2f);
                // Setting transform.parent keeps each tomato's world position. From then on the
                // tomatoes follow this object when it moves.
                GameObject.Find("tomatoes").transform.parent=gameObject.transform;
                GameObject.Find("tomatoes (1)").transform.parent=gameObject.transform;
                GameObject.Find("tomatoes (2)").transform.parent=gameObject.transform;
                GameObject.Find("tomatoes (3)").transform.parent=gameObject.transform;
                GameObject.Find("tomatoes (4)").transform.parent=gameObject.transform;
                GameObject.Find("tomatoes (5)").transform.parent=gameObject.transform;
                GameObject.Find("tomatoes (6)").transform.parent=gameObject.transform;
                GameObject.Find("tomatoes (7)").transform.parent=gameObject.transform;
                GameObject.Find("tomatoes (8)").transform.parent=gameObject.transform;
                GameObject.Find("tomatoes (9)").transform.parent=gameObject.transform;
                GameObject.Find("tomatoes (10)").transform.parent=gameObject.transform;
                GameObject.Find("tomatoes (11)").transform.parent=gameObject.transform;
                // Drag and a 16 by 20 box collider are added in the same frame. Destroy removes
                // the Rigidbody at the end of that frame, after which the physics engine no longer
                // moves the bucket.
                GameObject.Find("bucket").AddComponent<Drag>();
                GameObject.Find("bucket").AddComponent<BoxCollider>().size= new Vector3(16f,20f,0f);
                Destroy(GameObject.Find("bucket").GetComponent<Rigidbody>());
                collideroftruck.SetActive(true);
                StartCoroutine(update_p());

        }
    }
    /// <summary>
    /// The 1 s delay makes the hint appear halfway through the 2 s scene move.
    /// </summary>
    IEnumerator update_p(){
        yield return new WaitForSeconds(1f);
         GameObject.Find("handforseedpack (6)").GetComponent<SpriteRenderer>().enabled=true;
    }
}
