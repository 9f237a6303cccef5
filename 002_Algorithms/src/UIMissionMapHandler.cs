/*
 * Mission map panel that makes itself visible and sends every mission button's click to one shared
 * callback, passing a 1-based index.
 */
using UnityEngine;
/// <summary>
/// 任務關卡的地圖介面。
/// </summary>
public class UIMissionMapHandler : UIHandler
{
    public BoxCollider[] btnMission;

    public System.Action<int> OnClickMissionDelegate
    {
        set
        {
            for (int i = 0; i < btnMission.Length; i++)
            {
                // A fresh copy per loop step gives each lambda its own index, so button 0 reports
                // 1.
                int _Index = i + 1;
                SetOnClick(btnMission[i], () => { value(_Index); });
            }
        }
    }

    public void Display()
    {
        gameObject.SetActive(true);
    }
}
