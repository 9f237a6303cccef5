/*
 * Pairs a W2Input with a collider whose object receives OnClick.
 */
using UnityEngine;

public class W2UIInput
{
    public W2Input w2Input = null;
    public Collider collider = null;

    public W2UIInput()
    {
    }

    public void SendMessage()
    {
        if (collider != null)
        {
            // Inactive objects are skipped and receive nothing.
            if(collider.gameObject.activeInHierarchy)
                collider.SendMessage("OnClick");
        }
    }
}
