/*
 * Hides this handler's object as soon as Unity starts it.
 */
using UnityEngine;

public class UIHeroGodInfoHandler : UIHandler
{
    void Start()
    {
        Disable();
    }
}
