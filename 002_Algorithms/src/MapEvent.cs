/*
 * Marks a box-collider area of the map with an integer event ID.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class MapEvent : MonoBehaviour {

    public int eventId;
}
