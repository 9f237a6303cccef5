/// <summary>
/// Fills a scroll grid with one select cell per item and shows each item in its cell. It then asks
/// the grid to reposition and scrolls back to the top; when the cell array is null, those steps are
/// skipped.
/// </summary>
public class UIItemIntensifyScrollViewBySelectHandler : UIScrollViewHandler
{
    public UIItemIntensifyCellInSelectHandler cell;

    #region Override
    public override void CheckUIObject()
    {
        base.CheckUIObject();

        if (!cell)
        {
            LogNullField(this, "cell");
        }
    }
    #endregion

    #region Use In Script
    public void Display(ActorItem[] iItemList)
    {
        UIItemIntensifyCellInSelectHandler[] tList = UpdateChildCount(grid, iItemList.Length, cell);
        if (tList == null)
        {
            return;
        }

        for (int i = 0; i < tList.Length; ++i)
        {
            tList[i].Display(iItemList[i]);
        }

        grid.repositionNow = true;
        bar.value = 0f;
    }
    #endregion
}
