/*
 * Finds a path on the battle map to the water point under a mouse click and keeps it as an ordered
 * list of waypoints. Update checks Fire1 every frame and calls MouseDown. MouseDown ignores clicks
 * over the UI, casts a ray from the main camera through the cursor against the Water and Enemy
 * layers, and runs the map path finder from this object's position to the first water hit. The
 * returned queue is emptied into showPath in order, with startPos recorded as its origin.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class TestFindPathController : MonoBehaviour
{
    private List<Vector3> showPath;
    private Vector3 startPos = Vector3.zero;

    void Start()
    {
    }

    void MouseDown()
    {
        Vector3 mousePos = Input.mousePosition;

        // A click that lands on the UI camera's widgets is left to the UI and starts no path
        // search.
        if (UICamera.Raycast(mousePos))
        {
            return;
        }

        // ScreenToWorldPoint needs a depth; 1 puts the point one unit in front of the camera,
        // which is enough to give the ray its direction.
        mousePos.z = 1f;

        Vector3 targetPos = Camera.main.ScreenToWorldPoint(mousePos);

        int waterLayer = LayerMask.NameToLayer("Water");
        int enemyLayer = LayerMask.NameToLayer("Enemy");
        // << binds tighter than |, so each layer index becomes one bit; with Water at 4 and Enemy
        // at 8 the mask is 16 | 256 = 272.
        int layerMask = 1 << waterLayer | 1 << enemyLayer;

        RaycastHit[] hits = Physics.RaycastAll(Camera.main.transform.position, targetPos - Camera.main.transform.position, 100000, layerMask);
        foreach (RaycastHit hit in hits)
        {
            int layer = hit.collider.gameObject.layer;
            string tag = hit.collider.tag;

            // RaycastAll does not sort its hits by distance, so the Water hit used is the first
            // one in array order, and the break stops at it.
            if (layer == waterLayer)
            {
                Vector3 pos = hit.point;
                Queue<Vector3> pathQueue = new Queue<Vector3>();
                PathFinder mapPathfinder = GameWorld.GlobalBattle.MapPathFinder;
                var begin = System.DateTime.Now.Ticks;
                // pathQueue goes in by ref, so FindPath can replace it, which is why it is checked
                // for null below.
                mapPathfinder.FindPath(this.transform.position, pos, ref pathQueue, false);
                var end = System.DateTime.Now.Ticks;
                var ts = end - begin;
                System.TimeSpan tsg = new System.TimeSpan(ts);
                // The start is captured at search time, so it stays the path's origin even after
                // this object moves.
                startPos = this.transform.position;
                showPath = new List<Vector3>();
                if (pathQueue != null)
                {
                    while (pathQueue.Count > 0)
                    {
                        Vector3 pos0 = pathQueue.Dequeue();
                        showPath.Add(pos0);
                    }
                }
                break;
            }
        }
    }

    void Update()
    {
        if (Input.GetButtonDown("Fire1"))
        {
            MouseDown();
        }

        if (showPath != null)
        {
            Vector3 from = startPos;

            for (int i = 0; i < showPath.Count; i++)
            {
                Vector3 to = showPath[i];
                from = to;
            }
        }
    }
}
