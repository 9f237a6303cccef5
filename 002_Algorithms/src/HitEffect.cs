/*
 * Flashes a hit highlight on the first child renderer's material. Start takes an instance material
 * and disables the component, which has no Update. Hit starts HitWork, which sets _EmissionColor
 * and _RimPower for mEffectTime and then restores them; StopHitEffect cuts that short. The
 * behind-color methods change only the alpha of _RenderBehindColor.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class HitEffect : MonoBehaviour
{
#region Public Method

    public void Hit()
    {
        // Does nothing before Start has found a material, or when the shader lacks either
        // property.
        if (mMaterial == null || !mMaterial.HasProperty(EMISSION_COLOR) || !mMaterial.HasProperty(RIM_POWER)) {
            return;
        }

        mTimer = 0;

        mFrom = 0f;

        mSpeed = 15f;

        mHitWork = HitWork();
        StartCoroutine(mHitWork);
    }

    public void StopHitEffect()
    {
        if (mHitWork != null) {
            StopCoroutine(mHitWork);
            // Restores the same values HitWork ends with, so a stopped flash leaves no tint.
            mMaterial.SetColor(EMISSION_COLOR, Color.black);
            mMaterial.SetFloat(RIM_POWER, mFrom);
        }
    }

    public void DisableBehind()
    {
        if (mMaterial == null || !mMaterial.HasProperty(RENDER_BEHIND_COLOR)) {
            return;
        }

        Color iColor = mMaterial.GetColor(RENDER_BEHIND_COLOR);
        // The existing RGB is kept and only alpha changes; EnableBehind does the same with alpha
        // 1.
        iColor.a = 0.0f;

        SetBehindColor(iColor);
    }

    public void EnableBehind()
    {
        if (mMaterial == null || !mMaterial.HasProperty(RENDER_BEHIND_COLOR)) {
            return;
        }

        Color iColor = mMaterial.GetColor(RENDER_BEHIND_COLOR);
        iColor.a = 1.0f;

        SetBehindColor(iColor);
    }

    public void SetBehindColor(Color iColor)
    {
        if (mMaterial == null || !mMaterial.HasProperty(RENDER_BEHIND_COLOR)) {
            return;
        }

        mMaterial.SetColor(RENDER_BEHIND_COLOR, iColor);
    }

#endregion

#region Private Method

    void Start()
    {
        Renderer renderer = this.GetComponentInChildren<Renderer>();

        if (renderer == null || renderer.sharedMaterial == null) return;

        // renderer.material gives this renderer its own copy, so the flash does not tint other
        // objects sharing the material.
        mMaterial = renderer.material;

        mSpeed = 15f;

        this.enabled = false;
    }

    IEnumerator HitWork()
    {
        // When rim power already equals mTo, as during a running flash, an overlapping hit exits
        // without restarting the timer.
        if (mMaterial.GetFloat(RIM_POWER) == mTo) {
            yield break;
        }

        mMaterial.SetColor(EMISSION_COLOR, mColor);
        mMaterial.SetFloat(RIM_POWER, mTo);

        // With 0.03 seconds the highlight lasts about two frames at 60 frames per second.
        yield return new WaitForSeconds(mEffectTime);

        mMaterial.SetColor(EMISSION_COLOR, Color.black);
        mMaterial.SetFloat(RIM_POWER, mFrom);
    }

#endregion

#region Variables

    /// <summary>
    /// A dark grey emission tint of 30/255 per channel, used during the flash.
    /// </summary>
    private Color mColor   = new Color(30.0f / 255.0f, 30.0f / 255.0f, 30.0f / 255.0f);

    private float mEffectTime  = 0.03f;

    private float mTo      = 1.0f;

#endregion

#region Private Variables

    private const string EMISSION_COLOR = "_EmissionColor";

    private const string RIM_POWER      = "_RimPower";

    private const string RENDER_BEHIND_COLOR = "_RenderBehindColor";

    private Material mMaterial;

    private float mTimer;

    private float mFrom;

    private float mSpeed;

    private IEnumerator mHitWork;

#endregion
}
