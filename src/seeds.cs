/*
 * Drives a four-step seed-sowing sequence by tilting and moving the object named Layer-0 (1).
 * Update waits for rambe to go inactive, then starts waitandmoveseedpacket once; it slides this
 * object into place and shows the first hand hint. Each tap raises counter and starts tap_p, which
 * plays the step that counter selects. A step tilts the pack, pours particles with sound, reveals
 * one seeds sprite, then tilts back and moves to the next spot. Steps one to three end by showing
 * the next hint and re-enabling the button, while step four deactivates the pack.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class seeds : MonoBehaviour
{
    public GameObject rambe;
    public GameObject hand;
    public GameObject seed1,seed2,seed3,seed4;
    public GameObject watertank;
    public GameObject particl_system,particl_system1,particl_system2,particl_system3;
    public int counter=0;
    bool checkforhand=true;
    bool checkforseedmovement=true;
    
    
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    
     // for moving of seed packet after packet is there
     if(rambe.activeInHierarchy==false   &&checkforseedmovement)
     {
        // Rambe stays inactive on every later frame, so the flag is cleared before the coroutine
        // starts; otherwise each frame would start another copy.
        checkforseedmovement=false;
        StartCoroutine("waitandmoveseedpacket");
     }
    
    }
    public void tap()
   {
      // counter picks which step tap_p plays; taps beyond the fourth match no branch and do
      // nothing.
      counter=counter+1;
      // Disabling the button blocks a second tap until the current step ends, when tap_p enables
      // it again.
      GameObject.Find("Layer-0 (1)").GetComponent<tk2dButton>().enabled=false;
      GameObject.Find("click_sound (1)").GetComponent<AudioSource>().Play();
      GameObject.Find("Gud (1)").GetComponent<ParticleSystem>().Play();
      StartCoroutine(tap_p());
   }
   /// <summary>
   /// Waits 2 s, then moves this object to (2.2, -1.3, 0) over 1 s. The hint appears 0.5 s into
   /// that move, so it shows before the pack arrives.
   /// </summary>
   IEnumerator waitandmoveseedpacket()
   {
    yield return new WaitForSeconds(2f);
    iTween.MoveTo(gameObject,new Vector3(2.2f,-1.3f,0f),1f);
    yield return new WaitForSeconds(0.5f);
    GameObject.Find("handforseedpack").GetComponent<SpriteRenderer>().enabled=true;

   }
   /// <summary>
   /// The waits are sized against the iTween times. In steps one to three the button stays disabled
   /// for about 4.5 s (0.8 + 2 + 0.2 + 0.5 + 1). The first 0.8 s wait covers the 0.5 s tilt before
   /// pouring starts.
   /// </summary>
   IEnumerator tap_p(){
    


    // Step n hides the hint the previous step showed, pours through the part_thrd system for that
    // step and reveals seeds (n). Step one hides handforseedpack, which has no suffix and was
    // shown by waitandmoveseedpacket.
    if(counter==1){
        
       GameObject.Find("handforseedpack").GetComponent<SpriteRenderer>().enabled=false;
       // Turns the pack to a local z of 90 over 0.5 s with linear easing, so the pour starts from
       // a tipped pose.
       iTween.RotateTo(GameObject.Find("Layer-0 (1)"),iTween.Hash("z",90f,"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true));
       yield return new WaitForSeconds(0.8f);
       GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();
       GameObject.Find("grains dropping (1)").GetComponent<AudioSource>().Play();
       // The seeds sprite appears 2 s after pouring starts, and the sound and particles stop 0.2 s
       // after that.
       yield return new WaitForSeconds(2f);
       GameObject.Find("seeds (1)").GetComponent<SpriteRenderer>().enabled=true;
       yield return new WaitForSeconds(0.2f);
       GameObject.Find("grains dropping (1)").GetComponent<AudioSource>().Stop();
       GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Stop();
       iTween.RotateTo(GameObject.Find("Layer-0 (1)"),iTween.Hash("z",0f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
       // Only 0.5 s of the 1 s tilt-back has passed when the move starts, so iTween runs the
       // rotation and the move together.
       yield return new WaitForSeconds(0.5f);
       // The target is a local position, so it is in the parent's space. Each step uses its own
       // target: (1.53, -1.3), then (-1.44, -0.94), then (-2.08, -1.07).
       iTween.MoveTo(GameObject.Find("Layer-0 (1)"),iTween.Hash("position",new Vector3(1.53f,-1.3f,0f),"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
       yield return new WaitForSeconds(1f);
       GameObject.Find("handforseedpack (1)").GetComponent<SpriteRenderer>().enabled=true;
       // The button is re-enabled only after the 1 s move wait, so the next step cannot start
       // while the pack is still travelling.
       GameObject.Find("Layer-0 (1)").GetComponent<tk2dButton>().enabled=true;
      
    }
    if(counter==2){
        GameObject.Find("handforseedpack (1)").GetComponent<SpriteRenderer>().enabled=false;
       iTween.RotateTo(GameObject.Find("Layer-0 (1)"),iTween.Hash("z",90f,"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true));
       yield return new WaitForSeconds(0.8f);
       GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Play();
       GameObject.Find("grains dropping (1)").GetComponent<AudioSource>().Play();
       yield return new WaitForSeconds(2f);
       GameObject.Find("seeds (2)").GetComponent<SpriteRenderer>().enabled=true;
       yield return new WaitForSeconds(0.2f);
       GameObject.Find("grains dropping (1)").GetComponent<AudioSource>().Stop();
       GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Stop();
       iTween.RotateTo(GameObject.Find("Layer-0 (1)"),iTween.Hash("z",0f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
       yield return new WaitForSeconds(0.5f);
       iTween.MoveTo(GameObject.Find("Layer-0 (1)"),iTween.Hash("position",new Vector3(-1.44f,-0.94f,0f),"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
       yield return new WaitForSeconds(1f);
       GameObject.Find("handforseedpack (2)").GetComponent<SpriteRenderer>().enabled=true;
       GameObject.Find("Layer-0 (1)").GetComponent<tk2dButton>().enabled=true;
      
    }
    if(counter==3){
        GameObject.Find("handforseedpack (2)").GetComponent<SpriteRenderer>().enabled=false;
       iTween.RotateTo(GameObject.Find("Layer-0 (1)"),iTween.Hash("z",90f,"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true));
       yield return new WaitForSeconds(0.8f);
       GameObject.Find("part_thrd (2)").GetComponent<ParticleSystem>().Play();
       GameObject.Find("grains dropping (1)").GetComponent<AudioSource>().Play();
       yield return new WaitForSeconds(2f);
       GameObject.Find("seeds (3)").GetComponent<SpriteRenderer>().enabled=true;
       yield return new WaitForSeconds(0.2f);
       GameObject.Find("grains dropping (1)").GetComponent<AudioSource>().Stop();
       GameObject.Find("part_thrd (2)").GetComponent<ParticleSystem>().Stop();
       iTween.RotateTo(GameObject.Find("Layer-0 (1)"),iTween.Hash("z",0f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
       yield return new WaitForSeconds(0.5f);
       iTween.MoveTo(GameObject.Find("Layer-0 (1)"),iTween.Hash("position",new Vector3(-2.08f,-1.07f,0f),"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
       yield return new WaitForSeconds(1f);
       GameObject.Find("handforseedpack (3)").GetComponent<SpriteRenderer>().enabled=true;
       GameObject.Find("Layer-0 (1)").GetComponent<tk2dButton>().enabled=true;
      
    }
    // The last step has no tilt-back or move. It waits 1 s after the pour stops and then
    // deactivates the pack. The button was disabled at the start of this tap and is not
    // re-enabled.
    if(counter==4){
          GameObject.Find("handforseedpack (3)").GetComponent<SpriteRenderer>().enabled=false;
       iTween.RotateTo(GameObject.Find("Layer-0 (1)"),iTween.Hash("z",90f,"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true));
       yield return new WaitForSeconds(0.8f);
       GameObject.Find("part_thrd (3)").GetComponent<ParticleSystem>().Play();
       GameObject.Find("grains dropping (1)").GetComponent<AudioSource>().Play();
       yield return new WaitForSeconds(2f);
       GameObject.Find("seeds (4)").GetComponent<SpriteRenderer>().enabled=true;
       yield return new WaitForSeconds(0.2f);
       GameObject.Find("grains dropping (1)").GetComponent<AudioSource>().Stop();
       GameObject.Find("part_thrd (3)").GetComponent<ParticleSystem>().Stop();
       yield return new WaitForSeconds(1f);
       GameObject.Find("Layer-0 (1)").SetActive(false);
    }
 }
}
