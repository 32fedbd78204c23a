using UnityEngine;

/// <summary>
/// No behaviour; nothing here runs.
/// </summary>
public class trigerdetectionfortomatoe2kkscene_3 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
