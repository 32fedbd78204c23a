// Stand-in for 2D Toolkit's tk2dButton, which no registry serves: it holds a target object and a
// message name, and a tap (delivered by the host) sends that message to the target while the button
// is enabled. The scripts switch enabled off to block taps mid-animation.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
}

namespace tk2dRuntime
{
	// watertank.cs has "using tk2dRuntime;", and a using needs the namespace to hold a type.
	internal class Namespace
	{
	}
}
