/*
 * Adds only a protected mKeyStay flag to W2Input, for subclasses.
 */
using UnityEngine;

public class InputHendlerMoveBase : W2Input
{
    protected bool mKeyStay;

    public InputHendlerMoveBase()
    {

    }
}
