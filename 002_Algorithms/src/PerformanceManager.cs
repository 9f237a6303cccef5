/*
 * Scales the render resolution relative to the screen size captured when the class is first used,
 * sets per-light shadow modes across the scene's lights, applies three fixed QualitySettings
 * presets, and keeps a fog flag that can be reapplied to RenderSettings. The resolution methods
 * always scale from the stored original size. Each preset pushes its shadow mode onto the lights
 * through SetAllShadow before it changes the global quality values. The shadowEnable flag and its
 * two events change only through the Notify methods, which touch no lights.
 */
using System;
using UnityEngine;

public class PerformanceManager
{
    /// <summary>
    /// Captured once in the static constructor. SetResolution later changes Screen.width and
    /// Screen.height, but these fields keep the original size, so repeated scaling does not
    /// compound.
    /// </summary>
    private static int mDeviceScreenWidth;
    private static int mDeviceScreenHeight;

    public static bool mFog = false;

    public static event System.Action OnShadowEnable;
    public static event System.Action OnShadowDisable;

    static PerformanceManager()
    {
        mDeviceScreenWidth = Screen.width;
        mDeviceScreenHeight = Screen.height;
    }

    #region 调整设备分辨率
    /// <summary>
    /// 自动根据设计分辨率调整设备分辨率
    /// </summary>
    /// <param name="iBaseScreenWidth">期望分辨宽度</param>
    /// <param name="iBaseScreenHeight">期望分辨高度</param>
    public static void AutoSetResolution(int iBaseScreenWidth, int iBaseScreenHeight)
    {
        float w = (float)iBaseScreenWidth / (float)mDeviceScreenWidth;
        float h = (float)iBaseScreenHeight / (float)mDeviceScreenHeight;
        // Taking the larger ratio keeps both scaled dimensions at or above the design size: device
        // 2000x1000 with design 1280x720 gives w 0.64, h 0.72, scale 0.72 and a result of
        // 1440x720.
        float maxScreenScale = Mathf.Max(w, h);
        // A device smaller than the design size yields a ratio above 1, which is clamped so the
        // resolution is never raised past the device's own.
        float iOptScreenScale = maxScreenScale >= 1.0f ? 1.0f : maxScreenScale;
        ScaleResolution(iOptScreenScale);
    }
    /// <summary>
    /// 缩放分辨率
    /// </summary>
    /// <param name="iScale">缩放系数</param>
    public static void ScaleResolution(float iScale)
    {
        // The products are truncated, so 1080 * 0.667 = 720.36 becomes 720; the last argument
        // requests full screen.
        Screen.SetResolution((int)(mDeviceScreenWidth * iScale),
                             (int)(mDeviceScreenHeight * iScale),
                             true);
    }
    #endregion

    #region 阴影设置

    /// <summary>
    /// 设置阴影是否启用
    /// </summary>
    public static bool shadowEnable { get; private set; }

    /// <summary>
    /// 设置阴影
    /// </summary>
    /// <param name="iLight">光源</param>
    /// <param name="iShadow">阴影类型</param>
    public static void SetShadow(Light iLight, LightShadows iShadow)
    {
        if (iLight == null)
        {
            return;
        }
        // Turning shadows off is always allowed. Asking for Hard or Soft on hardware without
        // shadow support returns and leaves the light's current mode in place.
        if (iShadow != LightShadows.None
            && SystemInfo.supportsShadows == false)
        {
            return;
        }
        iLight.shadows = iShadow;
    }
    /// <summary>
    /// 根据光类型对场景里的所有的光设置阴影
    /// </summary>
    /// <param name="iLightType">光类型</param>
    /// <param name="iShadow">阴影类型</param>
    /// <param name="iLayer">光所在的层</param>
    public static void SetShadow(LightType iLightType,
                                 LightShadows iShadow,
                                 int iLayer = int.MaxValue)
    {
        // Only lights present when this runs are changed; lights created later keep their own
        // shadow setting.
        Light[] sLights = Light.GetLights(iLightType, iLayer);
        if (sLights == null)
        {
            return;
        }
        for (int i = 0; i < sLights.Length; i++)
        {
            SetShadow(sLights[i], iShadow);
        }
    }
    /// <summary>
    /// 设置场景里所有的光的阴影类型
    /// </summary>
    /// <param name="iShadow">阴影类型</param>
    public static void SetAllShadow(LightShadows iShadow)
    {
        SetShadow(LightType.Directional, iShadow);
        SetShadow(LightType.Point, iShadow);
        SetShadow(LightType.Spot, iShadow);
        SetShadow(LightType.Area, iShadow);
    }
    public static void NotifyShadowEnable()
    {
        // Only records the state and raises the event; it does not change any light's shadow mode.
        shadowEnable = true;
        if (OnShadowEnable != null)
        {
            OnShadowEnable();
        }
    }
    public static void NotifyShadowDisable()
    {
        shadowEnable = false;
        if (OnShadowDisable != null)
        {
            OnShadowDisable();
        }
    }
    #endregion

    #region 预设
    /// <summary>
    /// 最快的质量设置
    /// </summary>
    public static void UseFastestQualitySetting()
    {
        QualitySettings.pixelLightCount = 0;
        QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
        QualitySettings.antiAliasing = 0;
        QualitySettings.softVegetation = false;
        // Lights are switched to no shadows here, while the global shadow values below are still
        // written.
        SetAllShadow(LightShadows.None);
        QualitySettings.shadowProjection = ShadowProjection.StableFit;
        QualitySettings.shadowCascades = 0;
        QualitySettings.shadowDistance = 15.0f;
        QualitySettings.blendWeights = BlendWeights.OneBone;
        QualitySettings.vSyncCount = 0;
        QualitySettings.lodBias = 0.3f;
        QualitySettings.maximumLODLevel = 0;
        QualitySettings.particleRaycastBudget = 4;
    }
    /// <summary>
    /// 一般的质量设置
    /// </summary>
    public static void UseNormalQualitySetting()
    {
        QualitySettings.pixelLightCount = 1;
        QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
        QualitySettings.antiAliasing = 0;
        QualitySettings.softVegetation = false;
        SetAllShadow(LightShadows.Hard);
        QualitySettings.shadowProjection = ShadowProjection.StableFit;
        QualitySettings.shadowCascades = 0;
        QualitySettings.shadowDistance = 20.0f;
        QualitySettings.blendWeights = BlendWeights.TwoBones;
        QualitySettings.vSyncCount = 0;
        QualitySettings.lodBias = 0.7f;
        QualitySettings.maximumLODLevel = 0;
        QualitySettings.particleRaycastBudget = 64;
    }
    /// <summary>
    /// 最好的质量设置
    /// </summary>
    public static void UseFantasticQualitySetting()
    {
        QualitySettings.pixelLightCount = 4;
        QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
        QualitySettings.antiAliasing = 2;
        QualitySettings.softVegetation = false;
        SetAllShadow(LightShadows.Soft);
        QualitySettings.shadowProjection = ShadowProjection.StableFit;
        QualitySettings.shadowCascades = 4;
        QualitySettings.shadowDistance = 150.0f;
        QualitySettings.blendWeights = BlendWeights.FourBones;
        QualitySettings.vSyncCount = -1;
        QualitySettings.lodBias = 2.0f;
        QualitySettings.maximumLODLevel = 0;
        QualitySettings.particleRaycastBudget = 4096;
    }
    #endregion

    public static void SetFog(bool iEnable)
    {
        // The flag is kept in a static field so LoadFogSetting can push it to RenderSettings
        // again, for instance after a scene change replaces the render settings.
        mFog = iEnable;
        LoadFogSetting();
    }

    public static void LoadFogSetting()
    {
        RenderSettings.fog = mFog;
    }
}
