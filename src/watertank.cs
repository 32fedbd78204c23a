/*
 * Runs two watering steps once the object in seedspack goes inactive. Update moves this object
 * into place and, when it reaches x 2.54, enables the kk_1watertank button and shows a hand hint.
 * Each tap raises count and starts tap_workingofwatercattle. Step one pours, shows sprite 8(1),
 * grows GameObject through scalingtree and moves this object to a second spot. Step two pours,
 * shows sprite 8, grows GameObject (1) through scalingtree1, and sends kk_1watertank to (-8, 0,
 * 0). It then shows twelve tomato sprites and brings in the bucket.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using tk2dRuntime;
public class watertank : MonoBehaviour
{
    public GameObject seedspack;
    public GameObject handforwatertank;
    public GameObject treeplant;
    public int count=0;
   

    bool watertankmovetoinitialposition=true;
    bool watertankhand=true;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // for moving of water tank after tree position
        if(seedspack.activeInHierarchy==false&& watertankmovetoinitialposition)
        {
            // The button stays disabled during the 2 s move. The flag makes this branch run once,
            // even though seedspack stays inactive on later frames.
            GameObject.Find("kk_1watertank").GetComponent<tk2dButton>().enabled=false;
            watertankmovetoinitialposition=false;
             iTween.MoveTo(gameObject,new Vector3(2.54f,-0.36f,0f),2f);
           
        }
        // This check does not read the first flag. It fires on the first frame x equals exactly
        // 2.54, which the 2 s move reaches when it finishes, and watertankhand limits it to once.
        if(gameObject.transform.position.x==2.54f && watertankhand)
        {
            GameObject.Find("kk_1watertank").GetComponent<tk2dButton>().enabled=true;
            watertankhand=false;
            GameObject.Find("hand for water tank (1)").GetComponent<SpriteRenderer>().enabled=true;
        }
        
    }
     public void tap()
     {
        // Taps after the second match no branch in the coroutine and only play the click feedback.
        count=count+1; 
        GameObject.Find("kk_1watertank").GetComponent<tk2dButton>().enabled=false;
        GameObject.Find("click_sound (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud (1)").GetComponent<ParticleSystem>().Play();
        StartCoroutine(tap_workingofwatercattle());
     }
     IEnumerator tap_workingofwatercattle()
     {
        // The 0.5 s wait matches the 0.5 s tilt to 85 degrees, so water starts once the tank is
        // fully tipped.
        if(count==1){
           GameObject.Find("hand for water tank (1)").GetComponent<SpriteRenderer>().enabled=false;
            iTween.RotateTo(GameObject.Find("kk_1watertank"),iTween.Hash("z",85f,"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true));
            yield return new WaitForSeconds(0.5f);
             GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Play();
             GameObject.Find("shower water (1)").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("8(1)").GetComponent<SpriteRenderer>().enabled=true;
            // The coroutine is started but not waited on, so the plant grows while the pour goes
            // on. The 3 s wait outlasts the growth of about 1.6 s.
            StartCoroutine(scalingtree());
            
            yield return new WaitForSeconds(3f);
             GameObject.Find("shower water (1)").GetComponent<AudioSource>().Stop();
             GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
            yield return new WaitForSeconds(0.1f);
            iTween.RotateTo(GameObject.Find("kk_1watertank"),iTween.Hash("z",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true));
            yield return new WaitForSeconds(1f);
            // Moves this object to (-0.96, -0.01, 0) over 2 s. The hint and the button come back 1
            // s in, so a tap can land before the tank arrives.
            iTween.MoveTo(gameObject ,new Vector3(-0.96f,-0.01f,0f),2f);
            yield return new WaitForSeconds(1f);
             GameObject.Find("handforseedpack (4)").GetComponent<SpriteRenderer>().enabled=true;
             GameObject.Find("kk_1watertank").GetComponent<tk2dButton>().enabled=true;
         

        }
         if(count==2){
           GameObject.Find("handforseedpack (4)").GetComponent<SpriteRenderer>().enabled=false;
            iTween.RotateTo(GameObject.Find("kk_1watertank"),iTween.Hash("z",85f,"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true));
            yield return new WaitForSeconds(0.5f);
             GameObject.Find("shower_particl1 (1)").GetComponent<ParticleSystem>().Play();
             GameObject.Find("shower water (1)").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("8").GetComponent<SpriteRenderer>().enabled=true;
             StartCoroutine(scalingtree1());
            yield return new WaitForSeconds(3f);
             GameObject.Find("shower water (1)").GetComponent<AudioSource>().Stop();
             GameObject.Find("shower_particl1 (1)").GetComponent<ParticleSystem>().Stop();
            yield return new WaitForSeconds(0.5f);
           
            // Step two resets this object's rotation over 0.1 s. Step one instead tilts
            // kk_1watertank back over 0.5 s.
            iTween.RotateTo(gameObject ,new Vector3(0f,0f,0f),0.1f);
            yield return new WaitForSeconds(1f);
           
            // The tomatoes appear 1.5 s into this 2 s move, and the bucket moves in 5 s later.
            // Step two never re-enables the button.
            iTween.MoveTo(GameObject.Find("kk_1watertank"),new Vector3(-8f,0f,0f),2f);
             yield return new WaitForSeconds(1.5f);
           GameObject.Find("tomatoes").GetComponent<SpriteRenderer>().enabled=true;
            GameObject.Find("tomatoes (1)").GetComponent<SpriteRenderer>().enabled=true;
            GameObject.Find("tomatoes (2)").GetComponent<SpriteRenderer>().enabled=true;
            GameObject.Find("tomatoes (3)").GetComponent<SpriteRenderer>().enabled=true;
            GameObject.Find("tomatoes (4)").GetComponent<SpriteRenderer>().enabled=true;
            GameObject.Find("tomatoes (5)").GetComponent<SpriteRenderer>().enabled=true;
            GameObject.Find("tomatoes (6)").GetComponent<SpriteRenderer>().enabled=true;
            GameObject.Find("tomatoes (7)").GetComponent<SpriteRenderer>().enabled=true;
            GameObject.Find("tomatoes (8)").GetComponent<SpriteRenderer>().enabled=true;
            GameObject.Find("tomatoes (9)").GetComponent<SpriteRenderer>().enabled=true;
            GameObject.Find("tomatoes (10)").GetComponent<SpriteRenderer>().enabled=true;
            GameObject.Find("tomatoes (11)").GetComponent<SpriteRenderer>().enabled=true;
            yield return new WaitForSeconds(5f);
           iTween.MoveTo(GameObject.Find("bucket"),new Vector3(3.7f,-1.7f,0f),1f);
            GameObject.Find("handforseedpack (5)").GetComponent<SpriteRenderer>().enabled=true; 
         
        }
        
    }
    IEnumerator scalingtree()
    {
         // i starts at 0 and rises by 0.1f while below 0.8. Float sums reach about 0.8000001 on
         // the eighth add, so the loop runs 8 times and scales through 0, 0.1, ... 0.7 over about
         // 1.6 s. The z scale is set to 0 on each pass.
         for(float i=0;i<0.8;i=i+0.1f){

            GameObject.Find("GameObject").transform.localScale=new Vector3(i,i,0f);
            // Seeds (1) and (2), which the seed-pack steps revealed, are hidden from the first
            // pass on while the plant grows.
            GameObject.Find("seeds (1)").GetComponent<SpriteRenderer>().enabled=false;
            GameObject.Find("seeds (2)").GetComponent<SpriteRenderer>().enabled=false;
            yield return new WaitForSeconds(0.2f);
             
         }

    }
     IEnumerator scalingtree1()
    {
         // Works like scalingtree, but grows GameObject (1) and hides seeds (3) and (4).
         for(float i=0;i<0.8;i=i+0.1f){

            GameObject.Find("GameObject (1)").transform.localScale=new Vector3(i,i,0f);
            GameObject.Find("seeds (3)").GetComponent<SpriteRenderer>().enabled=false;
            GameObject.Find("seeds (4)").GetComponent<SpriteRenderer>().enabled=false;
            yield return new WaitForSeconds(0.2f);
             
         }

    }
    IEnumerator scalingoftomatoes()
    {
         for(float i=0;i<0.8;i=i+0.1f){

            GameObject.Find("all tomatoes").GetComponentInChildren<Transform>().localScale=new Vector3(i,i,0f);
            yield return new WaitForSeconds(0.2f);
            if(i==0.6)
            { 
                GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
            }
         }

    }
}
