/*
 * Empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class NearPlayerCtrl : MonoBehaviour
{
	void Start ()
    {
		
	}
	
	void Update ()
    {
	
	}
}
