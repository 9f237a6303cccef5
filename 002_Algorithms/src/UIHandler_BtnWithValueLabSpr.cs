/*
 * Abstract bases that give each button handler a handle object created at field initialisation.
 * UIBtnHandler also wraps the button's click so that callbacks receive the handle.
 */
using UnityEngine;
using System;

public abstract class UIBtnWithValueHandler<T1, T2> : UIHandler where T2 : UIBtnWithValueHandle<T1>
{
    public T2 handle = Activator.CreateInstance<T2>();
}

public abstract class UIBtnHandler<T> : UIHandler where T : UIBtnHandle
{
    public T handle = Activator.CreateInstance<T>();

    #region Property
    /// <summary>
    /// Null is passed straight on to btn's click; otherwise the lambda reads the handle field at
    /// click time.
    /// </summary>
    public System.Action<T> onClickWithHandle
    {
        set
        {
            if (value == null)
            {
                Utility.SetOnClick(handle.btn, null);
                return;
            }

            Utility.SetOnClick(handle.btn,
                () =>
                {
                    value(handle);
                });
        }
    }
    #endregion
}
