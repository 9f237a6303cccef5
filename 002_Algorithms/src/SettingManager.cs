/*
 * Holds game-wide tunables as static fields with built-in defaults, and device or build flags as
 * instance fields exposed through static properties. Init applies the mute state, then reads the
 * setup XML text asset from Resources into the instance flags, network endpoints and Language. It
 * adds an FPS display only if that XML enabled it. InitTableSetting separately overwrites the
 * static tunables from the CSV settings table by exact key name and builds the two training cost
 * Money values. Until each of these runs, readers see the defaults declared here, and
 * TRAINING_MONEY and TRAINING_RESET_MONEY stay null.
 */
using System;
using UnityEngine;
using System.Text;

public class SettingManager : Singleton<SettingManager>
{
    /// <summary>
    /// Defaults used until InitTableSetting copies the MONSTER_STIFF and PLAYER_STIFF rows over
    /// them.
    /// </summary>
    public static int MONSTER_STIFF = 2;
    public static int PLAYER_STIFF = 1;

    /// <summary>
    /// Stored in seconds; the table gives milliseconds and InitTableSetting divides by 1000, so a
    /// row of 350 yields 0.35.
    /// </summary>
    public static float DOUBLE_CLICK_GAP = 0.35f;//双击间隔
    public static int DOUBLE_CLICK_DISTANCE = 20;//双击距离

    /// <summary>
    /// Milliseconds, taken from the table unchanged.
    /// </summary>
    public static int GASP_TIME = 3000;		//怪物硬直时间3s

    /// <summary>
    /// Fractions: the table stores whole percentages divided by 100, so 2 becomes 0.02 and 5
    /// becomes 0.05.
    /// </summary>
    public static float MP_RECOVER = 0.02f;
    public static float MP_MAX_RECOVER = 0.05f;
    public static int TRAININT_TIME_MAX = 0;
    /// <summary>
    /// Both cost objects are built only at the end of InitTableSetting and stay null before it
    /// runs.
    /// </summary>
    public static Money TRAINING_MONEY = null;//开始修炼费用
    public static Money TRAINING_RESET_MONEY = null;//重置修炼费用

    /// <summary>
    /// All ten BUFF_ values below are overwritten by table rows whose keys match their names
    /// exactly.
    /// </summary>
    public static int BUFF_FORZEN_TIME = 5000;//buff冰冻时间
    public static int BUFF_BURNING_TIME = 5000;//buff燃烧时间
    public static int BUFF_POISON_TIME = 5000;//buff中毒时间
    public static int BUFF_PARALYSIS_TIME = 5000;//buff麻痹时间
    public static int BUFF_FORZEN_MOVE_VALUE = 80;//buff冰冻移动速度
    public static int BUFF_BURNING_DAMAGE_VALUE = 3;//buff燃烧伤害
    public static int BUFF_POISON_MOVE_VALUE = 30;//buff中毒移动速度
    public static int BUFF_POISON_DAMAGE_VALUE = 15;//buff中毒伤害
    public static int BUFF_DEF_MONSTER_MULTIPLIER = 2;//锁萝卜状态下攻击怪物角色防御系数倍数
    public static int BUFF_DEF_PLAYER_MULTIPLIER = 1;//锁萝卜状态下攻击玩家角色防御系数倍数

    public const int FPS = 60;

    /// <summary>
    /// Declared float, but the table assigns an integer, so table-driven values are always whole
    /// numbers.
    /// </summary>
    public static float CHASE_TARGET_DISTANCE = 10;//追踪距离
    /// <summary>
    /// 座机子坐标角度（-50至50度之间）
    /// </summary>
    public static int CHASE_TARGET_ANGLE = 50;

    public static int COLISEUM_VIP_LEVEL = 3;//竞技场vip等级
    public static int COLISEUN_BOSS_MONEY = 100;//竞技场挖萝卜费用=矿币数值
    public static int COLISEUM_PK_FIND_TIME = 30;//竞技场pk对手小于30名

    public static int EXCHANGE_VIP_SUBMIT_GOODS = 1;//寄售vip等级
    public static int EXCHANGE_NOT_TAX_VIP = 1;//免手续费vip等级
    /// <summary>
    /// Percentage points, so 3 means 3 percent.
    /// </summary>
    public static int EXCHANGE_TAX_PER = 3;//寄售多少时扣手续费  单位%
    public static int EXCHANGE_VIP_STALL = 1;//摆摊vip等级
    public static int EXCHANGE_STALL_PRICE_VIP = 1000;//摆摊vip=每小时消耗的mol
    public static int EXCHANGE_PRICE_MAX = 1000;//寄售每件物品售价矿币上限商贸城
    public static int EXCHANGE_ORDER_COUNT_MAX = 5;//寄售商贸城  vip免费次数上限
    public static int EXCHANGE_ORDER_COUNT_MAX_VIP_ADD = 2;//vip额外增加免费寄售次数

    //狩猎=任务上限
    public static int HUNT_TASK_MAX_NUM = 10;

    public static int SEND_MAIL_CHAR_NUM_LIMIT =200; //发送邮件字数限制

    private bool isMute = false;
    /// <summary>
    /// Starts as English and is reassigned in LoadSetup from the device's system language.
    /// </summary>
    public static e_type_language Language = e_type_language.English;

    public static bool DynamicShadow
    {
        // Each static property below reads through the singleton instance, so it returns the field
        // defaults until Init has run LoadSetup.
        get { return Singleton<SettingManager>.Instance.isDynamicShadow; }
    }

    public static bool Public
    {
        get { return Singleton<SettingManager>.Instance.isPublic; }
    }

    public static bool Local
    {
        get { return Singleton<SettingManager>.Instance.isLocal; }
    }

    public static string PlatormIp
    {
        get { return Singleton<SettingManager>.Instance.serverPlatormIp; }
    }

    public static int PlatormPort
    {
        get { return Singleton<SettingManager>.Instance.serverPlatormPort; }
    }

    public static string DeviceInfoCatchUrl
    {
        get { return Singleton<SettingManager>.Instance.deviceInfoCatchUrl; }
    }

    public static string LogRecordUrl
    {
        get { return Singleton<SettingManager>.Instance.logRecordUrl; }
    }

    public static bool IsDebug
    {
        get { return Singleton<SettingManager>.Instance.isDebug; }
    }

    public static bool IsTestCity
    {
        get { return Singleton<SettingManager>.Instance.isTestCity; }
    }

    public static bool AutoAttack
    {
        get { return Singleton<SettingManager>.Instance.isAutoAttack; }
    }

    public static bool IsUseJoyStick
    {
        get { return Singleton<SettingManager>.Instance.joystick; }
    }

    public static bool IsAiPaiSdk
    {
        get { return Singleton<SettingManager>.Instance.aipaiSdk; }
    }

    //控制everySdk开关，是否开启录屏
    public static bool IsEverySdk
    {
        get {
            // True only when the setup XML enabled the recording SDK and the language is not
            // Simplified Chinese.
            return (Singleton<SettingManager>.Instance.everySdk && Language != e_type_language.ZH_Hans);//简体不录屏
        }
    }

    //控制是否在操作mmo界面上显示联系方式
    public static bool IsShowContacts
    {
        get
        {
            return Singleton<SettingManager>.Instance.showContacts;
        }
    }

    public static int AddAIMissionID
    {
        get
        {
            return Singleton<SettingManager>.Instance.addAIMissionID;
        }
    }

    /// <summary>
    /// This flag and the other Debug-node flags (isShowFPS, isAutoAttack, isDebug) are read only
    /// when the setup marks the build as not public; otherwise they keep false.
    /// </summary>
    private bool isTestCity = false;//企划测试时剧情打开城市一次

    private bool isShowFPS = false;

    private bool isDynamicShadow = true;
    private bool isPublic = true;
    private bool isLocal = false;
    private bool isAutoAttack = false;
    private bool joystick = false;//是否启用摇杆
    private bool aipaiSdk = false;

    private bool everySdk = false;//录屏按钮

    private bool gamepadGuide = false;
    
    //action需要限制显示的内容
    private bool showContacts = true;
    //add AI 测试报控制符
    private int addAIMissionID = 0;
    public static bool IsGamepadGuide
    {
        get{
            // The gamepad guide is shown when the setup flag is on; otherwise it follows the
            // W2DeviveExterns.IsTvUiMode result.
            if (Singleton<SettingManager>.Instance.gamepadGuide)
            {
                return true;
            }
            return W2DeviveExterns.IsTvUiMode();
        }
    }

    public static bool IsTvUiMode
    {
        get{return W2DeviveExterns.IsTvUiMode();}
    }

    // 设置帧率
    public void SetTargetFrameRate(int fps)
    {
        // Application.targetFrameRate applies to the whole application, not just this object.
        Application.targetFrameRate = fps;
    }

    public void Init()
    {
        // LoadSetup has to come before the isShowFPS test because that flag is assigned only
        // inside it. When the setup asset is missing, LoadSetup returns early and no FPS component
        // is added.
        DeviceAdaptive();
        LoadSetup();

        if (isShowFPS)
        {
            GameWorld.main.gameObject.AddComponent<ShowFPS>();
        }
    }

    /// <summary>
    /// 根据指定设备，适配资源
    /// </summary>
    void DeviceAdaptive()
    {        
        // The one isMute flag drives music, sound effects and the NGUI sound volume together: 0
        // when muted and 1 otherwise.
        SoundManager.Instance.SetBGMMute(isMute);
        SoundManager.Instance.SetSEMute(isMute);
        NGUITools.soundVolume = (isMute ? 0 : 1);
    }

    bool LoadSetup()
    {
        // Resources.Load takes the path without an extension, so this finds a text asset named
        // setup (the log message calls it setup.xml).
        TextAsset sAsset = UnityEngine.Resources.Load("setup", typeof(TextAsset)) as TextAsset;
        if (sAsset == null)
        {
            Debug.LogError("请检查setup.xml是否存在");
            // Returning false here leaves every setup-driven field at its declared default.
            return false;
        }
        XMLParser Parser = new XMLParser();
        // The bytes are decoded as UTF-8 before parsing.
        XMLNode xmlnode = Parser.Parse(Encoding.UTF8.GetString(sAsset.bytes));
        XMLNode node = xmlnode.SelectSingleNode("Setup/Public");
        // bool.Parse accepts only true or false, in any letter case, and throws otherwise, which
        // aborts the rest of the setup load; int.Parse below likewise throws on non-numeric text.
        this.isPublic = bool.Parse(node.Attribute("public"));
        // The switch below assigns Language in every branch, default included, so this value is
        // replaced. The attribute must still parse as an integer or this line throws.
        SettingManager.Language = (e_type_language)int.Parse(node.Attribute("language"));
        //获取当前系统语言 
        SystemLanguage sysLan = Application.systemLanguage;
        switch (sysLan){
            // Unity's generic Chinese system language is first treated as Traditional; the Android
            // check below may then change it to Simplified.
            case SystemLanguage.Chinese:
                Language = e_type_language.ZH_Hant;
                break;
            case SystemLanguage.Korean:
                Language = e_type_language.Korean;
                break;
            case SystemLanguage.Vietnamese:
                Language = e_type_language.Vietnamese;
                break;
            case SystemLanguage.Indonesian:
                Language = e_type_language.Indonesian;
                break;
            case SystemLanguage.German:
                Language = e_type_language.German;
                break;
            case SystemLanguage.French:
                Language = e_type_language.French;
                break;
            case SystemLanguage.Russian:
                Language = e_type_language.Russian;
                break;
            case SystemLanguage.Portuguese:
                Language = e_type_language.Portuguese;
                break;
            case SystemLanguage.Spanish:
                Language = e_type_language.Spanish;
                break;
            case SystemLanguage.Italian:
                Language = e_type_language.Italian;
                break;
            case SystemLanguage.Polish:
                Language = e_type_language.Polish;
                break;
            case SystemLanguage.Turkish:
                Language = e_type_language.Turkish;
                break;
            // Any system language not listed, including Japanese and English itself, falls back to
            // English.
            default:
                Language = e_type_language.English;break;
        }
        //语言为繁体的时候再检测简体
        if (Language == e_type_language.ZH_Hant && Application.platform == RuntimePlatform.Android)
        {
            // The Java class is disposed by the using block after its single static call; on other
            // platforms Chinese stays Traditional.
            using (AndroidJavaClass aj = new AndroidJavaClass("com.good.world2.W2DeviceImpl"))
            {
                string lang = aj.CallStatic<string>("W2DeviceLanguageName");
                // Only the exact trimmed string ZH-Hans switches to Simplified; null or any other
                // value keeps Traditional.
                if (lang != null && lang.Trim().Equals("ZH-Hans"))
                {
                    Language = e_type_language.ZH_Hans;
                }
            }
        }

        // These remaining attributes also come from the Setup/Public node, still held in node.
        this.isLocal = bool.Parse(node.Attribute("local"));
        this.joystick = bool.Parse(node.Attribute("joystick"));
        this.addAIMissionID = int.Parse(node.Attribute("addAIMissionID"));
        this.everySdk = bool.Parse(node.Attribute("sdk_everyplay"));
        this.gamepadGuide = bool.Parse(node.Attribute("gamepadGuide"));

        // The node variable is reused for each section; the Network section supplies the server
        // address, the port and the two reporting URLs.
        node = xmlnode.SelectSingleNode("Setup/Network");
        this.serverPlatormIp = node.Attribute("ip");
        this.serverPlatormPort = int.Parse(node.Attribute("port"));
        this.deviceInfoCatchUrl = node.Attribute("deviceInfoCatchUrl");
        this.logRecordUrl = node.Attribute("logRecordUrl");

        // Debug settings are read only for non-public builds, so the Debug section is not
        // consulted for a public setup file.
        if (isPublic == false)
        {
            node = xmlnode.SelectSingleNode("Setup/Debug");
            this.isDebug = bool.Parse(node.Attribute("debug"));
            this.isShowFPS = bool.Parse(node.Attribute("showFPS"));
            this.isTestCity = bool.Parse(node.Attribute("testCity"));
            this.isAutoAttack = bool.Parse(node.Attribute("isAutoAttack"));
        }

        // The Android section is read regardless of platform.
        node = xmlnode.SelectSingleNode("Setup/Android");
        //由于功能和包的发布渠道联系,只能以这种方式处理
        this.aipaiSdk = bool.Parse(node.Attribute("sdk_aipai"));
        this.showContacts = bool.Parse(node.Attribute("showContacts"));

        return true;
    }

    private bool isDebug = false;

    private string serverPlatormIp;
    private int serverPlatormPort;
    private string deviceInfoCatchUrl;
    private string logRecordUrl;

    /// <summary>
    /// Raw currency amounts from the table, kept only to build TRAINING_MONEY and
    /// TRAINING_RESET_MONEY at the end of InitTableSetting.
    /// </summary>
    private int TRAININT_MONEY1 = 0;
    private int TRAININT_MONEY3 = 0;
    private int TRAININT_RESET_MONEY1 = 0;
    private int TRAININT_RESET_MONEY3 = 0;
    /// <summary>
    /// 初始化设置表
    /// </summary>
    public void InitTableSetting()
    {
        // Each row's key is compared in turn against the known names with case-sensitive Equals.
        // Rows with unknown keys are ignored, and fields with no matching row keep their current
        // value.
        foreach(CSVSetting setting in CSVSetting.CSVDataBase_Settings.Values)
        {
            if (setting.strkey.Equals("TRAININT_TIME_MAX"))
            {
                TRAININT_TIME_MAX = setting.intValue;
            }
            else if (setting.strkey.Equals("TRAININT_MONEY1"))
            {
                TRAININT_MONEY1 = setting.intValue;
            }
            else if (setting.strkey.Equals("TRAININT_MONEY3"))
            {
                TRAININT_MONEY3 = setting.intValue;
            }
            else if (setting.strkey.Equals("TRAININT_RESET_MONEY1"))
            {
                TRAININT_RESET_MONEY1 = setting.intValue;
            }
            else if (setting.strkey.Equals("TRAININT_RESET_MONEY3"))
            {
                TRAININT_RESET_MONEY3 = setting.intValue;
            }
            else if (setting.strkey.Equals("MONSTER_STIFF"))
            {
                MONSTER_STIFF = setting.intValue;
            }
            else if (setting.strkey.Equals("PLAYER_STIFF"))
            {
                PLAYER_STIFF = setting.intValue;
            }
            else if (setting.strkey.Equals("DOUBLE_CLICK_GAP"))
            {
                DOUBLE_CLICK_GAP = setting.intValue / 1000.0f;
            }
            else if (setting.strkey.Equals("DOUBLE_CLICK_DISTANCE"))
            {
                DOUBLE_CLICK_DISTANCE = setting.intValue;
            }
            else if (setting.strkey.Equals("GASP_TIME"))
            {
                GASP_TIME = setting.intValue;
            }
            else if (setting.strkey.Equals("MP_RECOVER"))
            {
                MP_RECOVER = setting.intValue / 100.0f;
            }
            else if (setting.strkey.Equals("MP_MAX_RECOVER"))
            {
                MP_MAX_RECOVER = setting.intValue / 100.0f;
            }
            else if (setting.strkey.Equals("EXCHANGE_VIP_SUBMIT_GOODS"))
            {
                EXCHANGE_VIP_SUBMIT_GOODS = setting.intValue;
            }
            else if (setting.strkey.Equals("EXCHANGE_NOT_TAX_VIP"))
            {
                EXCHANGE_NOT_TAX_VIP = setting.intValue;
            }
            else if (setting.strkey.Equals("EXCHANGE_TAX_PER"))
            {
                EXCHANGE_TAX_PER = setting.intValue;
            }
            else if (setting.strkey.Equals("EXCHANGE_VIP_STALL"))
            {
                EXCHANGE_VIP_STALL = setting.intValue;
            }
            else if (setting.strkey.Equals("EXCHANGE_STALL_PRICE_VIP"))
            {
                EXCHANGE_STALL_PRICE_VIP = setting.intValue;
            }
            else if (setting.strkey.Equals("EXCHANGE_PRICE_MAX"))
            {
                EXCHANGE_PRICE_MAX = setting.intValue;
            }
            else if (setting.strkey.Equals("EXCHANGE_ORDER_COUNT_MAX"))
            {
                EXCHANGE_ORDER_COUNT_MAX = setting.intValue;
            }
            else if (setting.strkey.Equals("EXCHANGE_ORDER_COUNT_MAX_VIP_ADD"))
            {
                EXCHANGE_ORDER_COUNT_MAX_VIP_ADD = setting.intValue;
            }
            else if (setting.strkey.Equals("CHASE_TARGET_DISTANCE"))
            {
                CHASE_TARGET_DISTANCE = setting.intValue;
            }
            else if (setting.strkey.Equals("CHASE_TARGET_ANGLE"))
            {
                CHASE_TARGET_ANGLE = setting.intValue;
            }
            else if (setting.strkey.Equals("HUNT_TASK_MAX_NUM"))
            {
                HUNT_TASK_MAX_NUM = setting.intValue;
            }
            else if(setting.strkey.Equals("BUFF_FORZEN_TIME"))
            {
                BUFF_FORZEN_TIME = setting.intValue;
            }
            else if(setting.strkey.Equals("BUFF_BURNING_TIME"))
            {
                BUFF_BURNING_TIME = setting.intValue;
            }
            else if(setting.strkey.Equals("BUFF_POISON_TIME"))
            {
                BUFF_POISON_TIME = setting.intValue;
            }
            else if(setting.strkey.Equals("BUFF_PARALYSIS_TIME"))
            {
                BUFF_PARALYSIS_TIME = setting.intValue;
            }
            else if(setting.strkey.Equals("BUFF_FORZEN_MOVE_VALUE"))
            {
                BUFF_FORZEN_MOVE_VALUE = setting.intValue;
            }
            else if(setting.strkey.Equals("BUFF_BURNING_DAMAGE_VALUE"))
            {
                BUFF_BURNING_DAMAGE_VALUE = setting.intValue;
            }
            else if(setting.strkey.Equals("BUFF_POISON_MOVE_VALUE"))
            {
                BUFF_POISON_MOVE_VALUE = setting.intValue;
            }
            else if(setting.strkey.Equals("BUFF_POISON_DAMAGE_VALUE"))
            {
                BUFF_POISON_DAMAGE_VALUE = setting.intValue;
            }
            else if(setting.strkey.Equals("BUFF_DEF_MONSTER_MULTIPLIER"))
            {
                BUFF_DEF_MONSTER_MULTIPLIER = setting.intValue;
            }
            else if(setting.strkey.Equals("BUFF_DEF_PLAYER_MULTIPLIER"))
            {
                BUFF_DEF_PLAYER_MULTIPLIER = setting.intValue;
            }
            else if (setting.strkey.Equals("COLISEUM_VIP_LEVEL"))
            {
                COLISEUM_VIP_LEVEL = setting.intValue;
            }
            else if (setting.strkey.Equals("COLISEUN_BOSS_MONEY"))
            {
                COLISEUN_BOSS_MONEY = setting.intValue;
            }
            else if (setting.strkey.Equals("COLISEUM_PK_FIND_TIME"))
            {
                COLISEUM_PK_FIND_TIME = setting.intValue;
            }
            else if (setting.strkey.Equals("SEND_MAIL_CHAR_NUM_LIMIT"))
            {
                SEND_MAIL_CHAR_NUM_LIMIT = setting.intValue;
            }          
        }

        // A positive TRAININT_MONEY1 wins, and the cost is built as moneyType_money1. Otherwise
        // moneyType_money3 with TRAININT_MONEY3 is used, even when that amount is zero, so MONEY1
        // = 0 and MONEY3 = 50 give a cost of 50 moneyType_money3.
        if (TRAININT_MONEY1 > 0)
        {
            TRAINING_MONEY = new Money(e_type_money.moneyType_money1, TRAININT_MONEY1);
        }
        else
        {
            TRAINING_MONEY = new Money(e_type_money.moneyType_money3, TRAININT_MONEY3);
        }
        // The reset cost follows the same rule with the two reset amounts.
        if (TRAININT_RESET_MONEY1 > 0)
        {
            TRAINING_RESET_MONEY = new Money(e_type_money.moneyType_money1, TRAININT_RESET_MONEY1);
        }
        else
        {
            TRAINING_RESET_MONEY = new Money(e_type_money.moneyType_money3, TRAININT_RESET_MONEY3);
        }
    }
}
