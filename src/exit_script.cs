/*
 * Shows the exit panel while Escape is held and, while it is up, turns off the play, rateus and
 * more buttons, which it finds by name. exit_btns acts on the code of the panel button pressed: 1
 * and 4 open a URL, 2 quits, and 3 hides the panel and turns the three buttons back on.
 */
using UnityEngine;

public class exit_script : MonoBehaviour
{

    public GameObject exit;
    void Start()
    { }
    void Update()
    {
        // GetKey is true on every frame the key is held, so this block repeats each frame.
        // GameObject.Find returns only active objects, so play, rateus and more must exist and be
        // active.
        if (Input.GetKey(KeyCode.Escape))
        {
            exit.SetActive(true);
            GameObject.Find("play").GetComponent<UnityEngine.UI.Button>().enabled = false;
            GameObject.Find("rateus").GetComponent<UnityEngine.UI.Button>().enabled = false;
            GameObject.Find("more").GetComponent<UnityEngine.UI.Button>().enabled = false;
        }
    }
    /// <summary>
    /// A btn value outside 1 to 4 matches no case and does nothing.
    /// </summary>
    public void exit_btns(int btn)
    {
        switch (btn)
        {
            case 1:
                {
                    Debug.Log("rate");
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.firstgame");
                }
                break;
            case 2:
                {

                    Debug.Log("no");
                    Application.Quit();

                }
                break;
            case 3:
                {
                    Debug.Log("nthng");
                    // Hides the panel first, then undoes the button disabling done in Update.
                    exit.SetActive(false);
                    GameObject.Find("play").GetComponent<UnityEngine.UI.Button>().enabled = true;
                    GameObject.Find("rateus").GetComponent<UnityEngine.UI.Button>().enabled = true;
                    GameObject.Find("more").GetComponent<UnityEngine.UI.Button>().enabled = true;
                }
                break;
            case 4:
                {
                    Debug.Log("more");
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
                }
                break;
        }

    }

}
