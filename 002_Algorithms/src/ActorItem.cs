/*
 * Represents one owned item instance. It layers per-instance state over the item definition that
 * BaseItem provides through properties such as Power1, AttrType and DmgType: unique id, owning
 * hero, quality, stack count, status bit flags, enhancement count and random rolls, inlay count
 * and the inlaid attribute. That state arrives either from server messages via
 * UpdateAttributeByJava or from a binary stream via FromBytes, and ToBytes writes the same fields
 * in the same order. GetPowerValue totals one attribute across base, bound, enhancement, inlay and
 * monster-type bonuses. The UI methods turn the same data into display text.
 */
using UnityEngine;
using System.IO;

public class ActorItem : BaseItem
{
    #region STATIC
    // 道具状态标志位定义
    // 新标记
    public const int ITEM_STATUS_NEW = 0x00000001;
    // 绑定标记
    public const int ITEM_STATUS_BINDED = 0x00000002;
    // 被GM加锁
    public const int ITEM_STATUS_LOCK_BY_GM = 0x00000004;
    // 严格绑定
    public const int ITEM_STATUS_LOCK_BY_SELL = 0x00000008;

    /// <summary>
    /// Sets only the item ID and count. The unique id stays 0 and detailLoaded stays false, so
    /// isDetailWasLoaded is false unless SettingManager.Local is set.
    /// </summary>
    public static ActorItem CreateRewardItem(int itemID, int num)
    {
        ActorItem item = new ActorItem();
        item.ItemID = itemID;
        item.count = num;
        return item;
    }
    /// <summary>
    /// Only the item ID is set. Count stays 0, so GetStackNum and GetPrice both return 0 for such
    /// an item.
    /// </summary>
    public static ActorItem CreateExchangeAbleItem(int itemId)
    {
        ActorItem item = new ActorItem();
        item.ItemID = itemId;
        return item;
    }

    public static ActorItem CreateItem()
    {
        ActorItem item = new ActorItem();
        return item;
    }

    /// <summary>
    /// True only when both items exist, the selected item already has a positive inlaid attribute
    /// ID, the gem's Power1 is positive, and the two IDs differ. Example: inlaid 104 with gem 105
    /// gives true, gem 104 gives false, and an item with nothing inlaid gives false.
    /// </summary>
    public static bool canInlayReplace(ActorItem selectItem, ActorItem gemItem)
    {
        if (selectItem == null || gemItem == null)
            return false;

        if (selectItem.InlayPowerID <= 0 || gemItem.Power1 <= 0)
            return false;

        if (selectItem.InlayPowerID != gemItem.Power1)
            return true;

        return false;
    }
    #endregion

    #region DYNAMIC
    /// <summary>
    /// Only UpdateAttributeByJava sets this flag. FromBytes fills the same fields but leaves it
    /// unchanged.
    /// </summary>
    private bool detailLoaded = false;

    protected long id;
    protected int heroId;
    protected int quality;
    protected int count;

    protected int status;

    protected int intensCount;              // 强化等级(强化次数)
    protected int intensAttrBaseRandomValue;// 强化基本属性随机数值
    protected int intensUpRandomValue;      // 强化升级属性随机数值

    /// <summary>
    /// GetFightValue adds this count directly, and GetInlayIcon and GetInfo show nothing
    /// inlay-related while it is not positive.
    /// </summary>
    protected int inlayCount;

    /// <summary>
    /// These hold the inlaid attribute ID and its value, exposed as InlayPowerID and
    /// InlayPowerValue. GetPowerValue adds the value when the requested ID matches.
    /// </summary>
    protected int attrPower;
    protected int attrPowerValue;

    protected int times;

    public int InlayPowerID { set { this.attrPower = value; } get { return this.attrPower; } }
    public int InlayPowerValue { set { this.attrPowerValue = value; } get { return this.attrPowerValue; } }
    public long IndexID { get { return id; } set { id = value; } }
    public int IntensAttrBaseRandomValue { get { return intensAttrBaseRandomValue; } set { intensAttrBaseRandomValue = value; } }
    public int IntensUpRandomValue { get { return intensUpRandomValue; } set { intensUpRandomValue = value; } }
    public int RoleID { get { return heroId; } set { heroId = value; } }
    public int Count { get { return count; } set { count = value; } }
    /// <summary>
    /// Degree is the stored quality integer cast to and from e_type_itemDegree, with no range
    /// check.
    /// </summary>
    public e_type_itemDegree Degree { get { return (e_type_itemDegree)quality; } set { quality = (int)value; } }

    /// <summary>
    /// A value of -1 in the message means the field is unchanged, so partial updates keep earlier
    /// values. As a result, no field can be set to -1 through this path. The item is marked as
    /// loaded even if every field was -1.
    /// </summary>
    public void UpdateAttributeByJava(Proto_JavaNet.Item data) // update from java
    {
        if (data.id != -1)
            id = data.id;
        if (data.modelId != -1)
            this.ItemID = data.modelId;
        if (data.quality != -1)
            quality = data.quality;
        if (data.count != -1)
            count = data.count;
        if (data.heroMiniId != -1)
            heroId = data.heroMiniId;
        if (data.status != -1)
            status = data.status;
        if (data.intensCount != -1)
            intensCount = data.intensCount;
        if (data.qualityRandomValue != -1)
            intensAttrBaseRandomValue = data.qualityRandomValue;
        if (data.qualityRandomValue2 != -1)
            intensUpRandomValue = data.qualityRandomValue2;
        if (data.inlayCount != -1)
            inlayCount = data.inlayCount;
        if (data.attrPower != -1)
            attrPower = data.attrPower;
        if (data.attrPowerValue != -1)
            attrPowerValue = data.attrPowerValue;
        if (data.times != -1)
            times = data.times;

        this.setDetailLoaded();
    }
    /// <summary>
    /// Adds up every source whose attribute ID equals power. Example: Power1 101 with value 10,
    /// plus an inlay attrPower 101 with value 5, gives 15 for power 101. A match on AttrType adds
    /// the enhancement base value plus growth times enhancement count. Unmatched IDs give 0.
    /// </summary>
    public float GetPowerValue(int power)
    {
        float ret = 0;
        if (this.Power1 == power)
            ret += this.PowerValue1;
        if (this.Power2 == power)
            ret += this.PowerValue2;

        if (this.BindPower1 == power)
            ret += this.BindPowerValue1;
        if (this.BindPower2 == power)
            ret += this.BindPowerValue2;

        if (this.AttrType == power)
        {
            ret += this.GetIntensifyBaseValue() + this.GetIntensifyValue();
        }

        if (this.attrPower == power)
            ret += this.attrPowerValue;

        // IDs 140 to 142 add DmgPer when DmgType is Monster, Boss or WorldBoss respectively, and
        // 143 to 145 do the same with DefPer and DefType.
        switch(power)
        {
            case 140:
                if (this.DmgType == (int)eMonsterType.Monster)
                    ret += this.DmgPer;
                break;
            case 141:
                if (this.DmgType == (int)eMonsterType.Boss)
                    ret += this.DmgPer;
                break;
            case 142:
                if (this.DmgType == (int)eMonsterType.WorldBoss)
                    ret += this.DmgPer;
                break;
            case 143:
                if (this.DefType == (int)eMonsterType.Monster)
                    ret += this.DefPer;
                break;
            case 144:
                if (this.DefType == (int)eMonsterType.Boss)
                    ret += this.DefPer;
                break;
            case 145:
                if (this.DefType == (int)eMonsterType.WorldBoss)
                    ret += this.DefPer;
                break;
        }
        return ret;
    }
    public int GetIntensifyPrice()
    {
        // The upgrade row is keyed by intensify level (count + 1), grade and sort type, and money3
        // is the price. The result is -1 when no row exists for that combination.
        CSVItem_upgrade table = CSVItem_upgrade.GetItem_upgrade(this.GetIntensifyLevel(), (int)this.GetGrade(), (int)SortType);
        if (table == null)
        {
            return -1;
        }
        return table.money3;
    }
    /// <summary>
    /// In local mode the item always counts as loaded. Otherwise it reports whether a server update
    /// has been applied.
    /// </summary>
    public bool isDetailWasLoaded()
    {
        if (SettingManager.Local)
            return true;
        return this.detailLoaded;
    }
    private void setDetailLoaded()
    {
        this.detailLoaded = true;
    }

    /// <summary>
    /// Each flag property maps one ITEM_STATUS bit of status to a boolean through Utility. Only the
    /// new and bound flags can be written from here.
    /// </summary>
    public bool isNew{ get{return Utility.IsBit(status, ITEM_STATUS_NEW);} set{Utility.SetBit(ref status, ITEM_STATUS_NEW, value);}}
    public bool isBinded{ get { return Utility.IsBit(status, ITEM_STATUS_BINDED); } set { Utility.SetBit(ref status, ITEM_STATUS_BINDED, value); } }

    public bool IsLockByGm { get { return Utility.IsBit(status, ITEM_STATUS_LOCK_BY_GM); } }
    public bool IsExchangeLock { get { return Utility.IsBit(status, ITEM_STATUS_LOCK_BY_SELL); } }
    #endregion
    #region COMMON USE
    /// <summary>
    /// Any positive heroId counts as equipped on a role. A heroId of 0 or below places the item in
    /// the pack.
    /// </summary>
    public e_type_item_pos GetItemSite()
    {
        if (this.heroId > 0)
            return e_type_item_pos.ITEM_POS_TYPE_ROLE;
        return e_type_item_pos.ITEM_POS_TYPE_PACK;
    }
    public uint GetStackNum()
    {
        return (uint)count;
    }
    /// <summary>
    /// Unit price times stack count, truncated to int. Example: unit price 12 with count 5 gives
    /// 60.
    /// </summary>
    public int GetPrice()
    {
        return (int)(this.GetUnitPrice() * GetStackNum());
    }
    public int GetFightValue()
    {
        int result = 0;
        // Example: Degree 2, grade 1 and intensCount 3 (level 4) give 3*2*2*4 = 48, and 2 inlays
        // bring the total to 50. Because the level starts at 1, the product is never zero from the
        // level alone.
        result = ((int)Degree + 1) * 2 * ((int)GetGrade() + 1) * GetIntensifyLevel();
        result += GetInlayCount();
        return result;
    }
    #region INTENSIFY
    /// <summary>
    /// The random roll is a percentage of the table's AttrValue. Example: roll 80 with AttrValue 50
    /// gives 40.
    /// </summary>
    private float GetIntensifyBaseValue()
    {
        return this.intensAttrBaseRandomValue * AttrValue / 100f;
    }
    private float GetIntensifyGrowValue()
    {
        return this.intensUpRandomValue * UpValue / 100f;
    }
    /// <summary>
    /// Growth per step times the number of enhancements. Example: roll 50 with UpValue 20 gives 10
    /// per step, which is 30 after 3 enhancements.
    /// </summary>
    private float GetIntensifyValue()
    {
        return this.GetIntensifyGrowValue() * GetIntensifyCount();
    }
    public int GetIntensifyCount()
    {
        return intensCount;
    }
    /// <summary>
    /// The level is one more than the enhancement count, so an item that has never been enhanced is
    /// level 1.
    /// </summary>
    public int GetIntensifyLevel()
    {
        return this.GetIntensifyCount() + 1;
    }
    #endregion
    /// <summary>
    /// Only weapons can be enhanced. A positive table maximum caps the count; otherwise guildLevel
    /// is the cap. Example: maximum 0 and guildLevel 5 allow enhancing while the count is below 5.
    /// </summary>
    public bool isCanIntensify(int guildLevel)
    {
        if (isWeapon())
        {
            int maxIntensifyLevel = GetIntensifyMax();
            if (maxIntensifyLevel > 0)
                return GetIntensifyCount() < maxIntensifyLevel;
            return GetIntensifyCount() < guildLevel;
        }
        return false;
    }
    #region INLAY
    public int GetInlayCount()
    {
        return inlayCount;
    }
    public int GetInlayIcon()
    {
        if (GetInlayCount() <= 0)
            return 0;
        if (this.InlayPowerID == 104)
            return 1108002;
        return 1108007;
    }
    #endregion
    #endregion
    #region UI
    public string GetDoCompositeInfo()
    {
        System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
        strBuilder.Append(GetInfo());
        return strBuilder.ToString();
    }
    public string GetIntensifyGrowInfo()
    {
        System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
        // Both the current total and the per-step growth are truncated to int before formatting,
        // so fractional parts are dropped from the display.
        int curAttrValue = (int)(GetIntensifyBaseValue() + GetIntensifyValue());
        int curStepValue = (int)GetIntensifyGrowValue();
        strBuilder.Append(Singleton<GameText>.Instance.GetText(eGameText.Let_Be_Grow, Power.GetPowerMsg(this.AttrType, curAttrValue), curStepValue));
        return strBuilder.ToString();
    }
    public string GetDoIntensifyInfo()
    {
        System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
        strBuilder.Append(Singleton<GameText>.Instance.GetText(eGameText.Title_Colon,
            Singleton<GameText>.Instance.GetText(eGameText.Lv),
            Singleton<GameText>.Instance.GetText(eGameText.LEVEL, this.GetIntensifyLevel())));
        // After the current level, a green "+1" marks the level that the next enhancement would
        // reach.
        strBuilder.Append(Utility.makeColorString("+1", Singleton<GameColor>.Instance.GetColorHex(eColor.Green)));
        strBuilder.Append("\n");
        strBuilder.Append(GetIntensifyGrowInfo());
        return strBuilder.ToString();
    }
    public string GetDoInlayInfo()
    {
        System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
        strBuilder.Append(Singleton<GameText>.Instance.GetText(eGameText.Title_Colon,
            Singleton<GameText>.Instance.GetText(eGameText.MosaicTimes),
            Singleton<GameText>.Instance.GetText(eGameText.Fraction, GetInlayCount(), GetInlayMax())));
        strBuilder.Append("\n");

        strBuilder.Append(Power.GetPowerMsg(this.InlayPowerID, this.InlayPowerValue));
        strBuilder.Append("\n");

        strBuilder.Append(Singleton<GameText>.Instance.GetText(eGameText.Success_Percent, 50));
        return strBuilder.ToString();
    }
    /// <summary>
    /// Adds one line per non-zero attribute source, in a fixed order: base powers, bound powers,
    /// the inlay, then monster-type damage and defense.
    /// </summary>
    public string GetInfo()
    {
        System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
        if (this.Power1 != 0)
        {
            strBuilder.Append(Power.GetPowerMsg(this.Power1, this.PowerValue1));
            strBuilder.Append("\n");
        }
        if (this.Power2 != 0)
        {
            strBuilder.Append(Power.GetPowerMsg(this.Power2, this.PowerValue2));
            strBuilder.Append("\n");
        }
        if (this.BindPower1 != 0)
        {
            strBuilder.Append(Power.GetPowerMsg(this.BindPower1, this.BindPowerValue1));
            strBuilder.Append("\n");
        }
        if (this.BindPower2 != 0)
        {
            strBuilder.Append(Power.GetPowerMsg(this.BindPower2, this.BindPowerValue2));
            strBuilder.Append("\n");
        }

        if (this.GetInlayCount() > 0)
        {
            strBuilder.Append(Singleton<GameText>.Instance.GetText(eGameText.Let_Be_Perctnt, Singleton<GameText>.Instance.GetText(eGameText.Gem), string.Empty));
            // Shows the inlaid attribute message, then current and maximum inlays as count/max,
            // all inside a green color span.
            strBuilder.AppendFormat("[{0}]{1} ({2}/{3})[-]", Singleton<GameColor>.Instance.GetColorHex(eColor.Green), Power.GetPowerMsg(this.InlayPowerID, this.InlayPowerValue), this.GetInlayCount(), this.GetInlayMax());
            strBuilder.Append("\n");
        }

        if (this.DmgType != 0)
        {
            // The sign is chosen from DmgPer and the magnitude is printed through Mathf.Abs, so -5
            // shows as "-" followed by 5.
            strBuilder.Append(Singleton<GameText>.Instance.GetText(eGameText.Let_Be_Perctnt, Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_MonsterType, this.DmgType), Singleton<GameColor>.Instance.GetColorHex(eColor.White), Singleton<GameText>.Instance.GetText(eGameText.Hurt), DmgPer >= 0 ? "+" : "-", Mathf.Abs(DmgPer)));
            strBuilder.Append("\n");
        }
        if (this.DefType != 0)
        {
            strBuilder.Append(Singleton<GameText>.Instance.GetText(eGameText.Let_Be_Perctnt, Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_MonsterType, this.DefType), Singleton<GameColor>.Instance.GetColorHex(eColor.White), Singleton<GameText>.Instance.GetText(eGameText.Defense), DefPer >= 0 ? "+" : "-", Mathf.Abs(DefPer)));
            strBuilder.Append("\n");
        }
        return strBuilder.ToString();
    }
    #endregion
    #region SERIALIZE
    /// <summary>
    /// Builds comma-separated name=value pairs, ending with a trailing comma.
    /// </summary>
    public string toStringItemBase()
    {
        string str = string.Empty;
        str += "id = " + this.id + ",";
        str += "heroId = " + this.heroId + ",";
        str += "quality = " + this.quality + ",";
        str += "intensUpRandomValue = " + this.intensUpRandomValue + ",";
        str += "count = " + this.count + ",";
        str += "intensCount = " + this.intensCount + ",";
        str += "inlayCount = " + this.inlayCount + ",";
        str += "status = " + this.status + ",";
        str += "attrPower = " + this.attrPower + ",";
        str += "attrPowerValue = " + this.attrPowerValue + ",";
        return str;
    }
    /// <summary>
    /// The read order must match ToBytes field for field. The unique id is reported to
    /// ServerItemManager.UpdateCreateID after reading, and detailLoaded is left as it was.
    /// </summary>
    public void FromBytes(BinaryReader reader)
    {
        this.ItemID = reader.ReadInt32();
        id = reader.ReadInt64();
        heroId = reader.ReadInt32();
        quality = reader.ReadInt32();
        count = reader.ReadInt32();
        status = reader.ReadInt32();
        intensCount = reader.ReadInt32();
        intensAttrBaseRandomValue = reader.ReadInt32();
        intensUpRandomValue = reader.ReadInt32();
        inlayCount = reader.ReadInt32();
        attrPower = reader.ReadInt32();
        attrPowerValue = reader.ReadInt32();
        times = reader.ReadInt32();
        Singleton<ServerItemManager>.Instance.UpdateCreateID(id);
    }
    /// <summary>
    /// Writes the fields in the exact order FromBytes reads them. Reordering or adding a field here
    /// must be mirrored there, or existing streams will misalign.
    /// </summary>
    public void ToBytes(BinaryWriter writer)
    {
        writer.Write(ItemID);
        writer.Write(id);
        writer.Write(heroId);
        writer.Write(quality);
        writer.Write(count);
        writer.Write(status);
        writer.Write(intensCount);
        writer.Write(intensAttrBaseRandomValue);
        writer.Write(intensUpRandomValue);
        writer.Write(inlayCount);
        writer.Write(attrPower);
        writer.Write(attrPowerValue);
        writer.Write(times);
    }
    #endregion
}
