// Stand-in for the Uniflow gallery widget (a Unity asset), which can't be had here: the item it shows.
using UnityEngine;

public class UniflowGallery : MonoBehaviour
{
	public static int tour;
}
