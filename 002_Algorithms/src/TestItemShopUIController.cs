/*
 * A paged browser over every entry in CSVItem.CSVDataBase_Items, showing PAGE_NUM rows per page.
 * Start binds the back and page buttons, computes the page count and draws the first page.
 * RefreshItemList reuses existing child cells under cellParent in order and creates new ones from
 * cellPrefab only when it runs out. It then destroys surplus children from the end and asks the
 * grid to lay them out again.
 */
using UnityEngine;

public class TestItemShopUIController : MonoBehaviour {
	private const int PAGE_NUM=30;
	public UISprite	btn_back;
	public GameObject cellParent;
	public GameObject cellPrefab;
	public UIScrollBar scrollBar;
	
	//翻页
	public UILabel			label_page;
	
	public UISprite btn_prePage;
	
	public UISprite btn_nextPage;
	
	private int curPage=0;

	private int maxPage=0;
	
	// Use this for initialization
	void Start () 
	{
		if( btn_back != null)
		{
			UIEventListener.Get( btn_back.gameObject ).onClick = OnClickBack;
		}
		
		if( btn_prePage != null )
		{
			UIEventListener.Get( btn_prePage.gameObject ).onClick = OnPrePage;
		}
		
		if( btn_nextPage != null )
		{
			UIEventListener.Get( btn_nextPage.gameObject ).onClick = OnNextPage;
		}
		
		// Ceiling division: 65 entries gives 65/30 = 2 with remainder 5, so maxPage becomes 3. The
		// count includes every entry, even the null or non-positive-ID ones that RefreshItemList
		// skips.
		maxPage=CSVItem.CSVDataBase_Items.Count/PAGE_NUM;
		if(CSVItem.CSVDataBase_Items.Count%PAGE_NUM!=0){
			maxPage++;
		}
		RefreshItemList();
	}
	
	private void setPageText()
	{
		Utility.setUILabelText( label_page, ( curPage + 1 ) + "/" + maxPage , false );
	}

	private void RefreshItemList()
	{
		//认为物品不会减少
		UIGrid grid=cellParent.GetComponent<UIGrid>();
		if( scrollBar != null)
		{
			scrollBar.value = 0.0f;
		}
		// begin and end are 1-based positions among valid items; for curPage 1, begin is 31 and
		// end is 61, so valid items 31 through 60 are shown.
		int begin=curPage*PAGE_NUM+1;
		int end=begin+PAGE_NUM;
		
		int zhao=0;
		int displayIndex = 0;
		foreach( CSVItem item in CSVItem.CSVDataBase_Items.Values )
		{
			if (item == null) {
				continue;	
			}
			//跳过无效ID
			if (item.id <= 0) {
				continue;	
			}
			// zhao counts only non-null items with a positive id, so skipped entries do not take
			// up page positions.
			zhao++;
			if(zhao<begin || zhao>=end){
				continue;
			}
			GameObject go = null;
			if( displayIndex < cellParent.transform.childCount )
			{
				go = cellParent.transform.GetChild( displayIndex ).gameObject;
			}
			else
			{
				go = NGUITools.AddChild( cellParent, cellPrefab );
			}	
			
			// displayIndex advances before the null checks, so a cell with no TestItemShopCellUI
			// still counts as a shown row and is kept.
			displayIndex += 1;	
			if( go == null )	continue;
			TestItemShopCellUI itemShopCellUI = go.GetComponent< TestItemShopCellUI >();
			if( itemShopCellUI == null )	continue;
			itemShopCellUI.SetData( item );	
		}
		
		
		
		int child = grid.transform.childCount;
		
		// Removes childCount minus displayIndex children, always taking the last one; with 30
		// children and 5 shown items, 25 are destroyed.
		for( int i = child - displayIndex; i > 0; i-- )
		{
			DestroyImmediate( grid.transform.GetChild( grid.transform.childCount - 1 ).gameObject );
		}
		
		grid.repositionNow = true;
		
		setPageText();
	}

	//翻页按钮
	private void OnNextPage(GameObject button)
	{
		curPage++;
		// Clamped to the last page; when maxPage is 0 this sets curPage to -1.
		if(curPage>=maxPage){
			curPage=maxPage-1;
		}
		RefreshItemList();
	}
	
	private void OnPrePage(GameObject button)
	{
		curPage--;
		if(curPage<0){
			curPage=0;
		}
		RefreshItemList();
	}
	
	//点击返回按钮
	private void OnClickBack( GameObject go )
	{
		DestroyImmediate( gameObject );
	}
	
	void Awake()
	{
		
	}
	
	void OnDestroy()
	{
		
	}
}
