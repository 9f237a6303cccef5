/// <summary>
/// Wraps one item-table row chosen by id and exposes its fields through typed getters and
/// properties. Setting ItemID calls UpdateCSVItem. That method skips the lookup when the id already
/// matches the current row, and it uses an empty CSVItem when the id has no row, so the getters
/// then read default field values. Some values are derived: AttrValue and UpValue divide stored
/// hundredths, isWeapon tests a range of the item-type enum, and isCanHeroUse checks the type of
/// the first power slot.
/// </summary>
public class BaseItem
{
    /// <summary>
    /// This stays null until the first UpdateCSVItem call, whether direct or through the ItemID
    /// setter.
    /// </summary>
    private CSVItem itemDatabase = null;

    public BaseItem()
    {

    }

	/// <summary>
	/// Returns false when the current row already has newItemId. Otherwise it returns true, even
	/// when it falls back to the empty row.
	/// </summary>
	protected bool UpdateCSVItem(int newItemId)
    {
        if (itemDatabase != null && itemDatabase.id == newItemId)
            return false;

        itemDatabase = CSVItem.GetItem(newItemId);

        if (itemDatabase == null)
            itemDatabase = new CSVItem();

        return true;
    }

    public int ItemID
    {
        get { return itemDatabase.id; }
        // The setter ignores whether the row changed.
        set { UpdateCSVItem(value); }
    }

    public e_type_item GetItemType()
    {
        return (e_type_item)itemDatabase.type;
    }

    public string GetName()
    {
        return itemDatabase.strname;
    }
    public string GetDesc()
    {
        return itemDatabase.strinfo;
    }
    public int GetUnitPrice()
    {
        return itemDatabase.price;
    }

    public int GetIcon()
    {
        return itemDatabase.icon;
    }

    public int GetBagIcon()
    {
        return itemDatabase.bagicon;
    }

    public int GetLevel()
    {
        return itemDatabase.level;
    }

    public e_type_itemDegree BaseDegree
    {
        get { return (e_type_itemDegree)itemDatabase.degree; }
    }

    public e_type_itemGrade GetGrade()
    {
        return (e_type_itemGrade)itemDatabase.grade;
    }

    public int GetInlayMax()
    {
        return itemDatabase.attachcount;
    }

    protected int GetIntensifyMax()
    {
        return itemDatabase.maxstar;
    }

    public int StackNumMax
    {
        get { return itemDatabase.stacknum; }
    }

    public bool isWeapon()
    {
        e_type_item type = GetItemType();
        // Relies on enum order: every type whose number lies between ARMOR_helmet and
        // WEAPON_backup5 counts, so armor types in that span count too.
        return type >= e_type_item.ARMOR_helmet &&
             type <= e_type_item.WEAPON_backup5;
    }

    public bool isCanDecom()
    {
        // A decom_type of 0 means the item cannot be decomposed.
        return itemDatabase.decom_type != 0;
    }

    public bool isCanHeroUse()
    {
        // Only the first power slot decides this; Power2 is not checked.
        return Power.GetPowerType(Power1) == Power.PowerType.HeroPower;
    }

    /// <summary>
    /// 物品的排序类型
    /// </summary>
    public e_type_item_sort SortType
    {
        get { return (e_type_item_sort)itemDatabase.sort_type; }
    }

	#region 属性等 ITEM 数据
	public int Power1
	{

		get{ return itemDatabase.power1;}
	}
	public int PowerValue1
	{

		get	{ return itemDatabase.powerValue1; }
	}	
	public int Power2
	{

		get{ return itemDatabase.power2;}
	}
	public int PowerValue2
	{

		get	{ return itemDatabase.powerValue2; }
	}

	public int BindPower1
	{

		get { return itemDatabase.bindPower1; }
	}
	public int BindPowerValue1
	{

		get { return itemDatabase.bindPowerValue1; }
	}
	public int BindPower2
	{

		get { return itemDatabase.bindPower2; }
	}
	public int BindPowerValue2
	{

		get { return itemDatabase.bindPowerValue2; }
	}
	public int AttrType
	{

		get { return itemDatabase.attrtype; }
	}
	public float AttrValue
	{
		// The table stores hundredths, so 250 gives 2.5; UpValue scales the same way.
		get { return itemDatabase.d100_attrvalue/100f; }
	}
	public float UpValue
	{
		get { return itemDatabase.d100_upvalue/100f; }
	}
    public int DmgType
    {
        get { return itemDatabase.dmgtype; }
    }

    public int DmgPer
    {
        get { return itemDatabase.dmgper; }
    }

    public int DefType
    {
        get { return itemDatabase.deftype; }
    }

    public int DefPer
    {
        get { return itemDatabase.defper; }
    }

    public e_type_job Job
    {

        get { return (e_type_job)itemDatabase.job; }
    }
	
	#endregion

}
