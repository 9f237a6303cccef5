using UnityEngine;
using SphereSS;

[RequireComponent(typeof(BoxCollider))]
public class MapEvent : MonoBehaviour {

    public int eventId;
}
