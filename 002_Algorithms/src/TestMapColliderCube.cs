/*
 * A cube that marks one map grid cell. Setting index places and scales it over that cell of
 * GameWorld.GlobalBattle.MapHandler. Setting block colours it red for blocked and green for open.
 * Start disables its collider.
 */
using UnityEngine;

public class TestMapColliderCube : MonoBehaviour {
	
	private MeshRenderer _Renderer;
	
	private Material material;
	
	private int mIndex;
	
	private bool mBlock;
	
	/// <summary>
	/// Each assignment repositions the cube at once, so the battle map must already exist when it
	/// is set.
	/// </summary>
	public int index
	{
		get
		{
			return mIndex;
		}
		set
		{
			mIndex = value;
			ResetPosition(mIndex);
		}
	}
	
	public bool block
	{
		get
		{
			return mBlock;
		}
		set
		{
			mBlock = value;
			
			// The first assignment to block creates a self-illuminated material and sets it as
			// sharedMaterial; later assignments only change its colour.
			if( _Renderer == null )
			{
				_Renderer = GetComponent<MeshRenderer>();
				
				_Renderer.sharedMaterial = new Material( Shader.Find( "Self-Illumin/Diffuse" ) );
			}
			
			if( mBlock )
			{
				_Renderer.sharedMaterial.color = Color.red;
			}
			else
			{
				_Renderer.sharedMaterial.color = Color.green;
			}
		}
	}
	
	void Start () 
	{
		if( collider != null )
		{
			collider.enabled = false;
		}
	}
	
	private void ResetPosition( int iIndex )
	{
		GameMap map = GameWorld.GlobalBattle.MapHandler;
		
		int rows = map.GridHeightCount;
		
		int cols = map.GridWidthCount;
		
		// Grid sizes are divided by 100 to get scene units.
		float width = map.GridWidth() / 100f;
		
		float height = map.GridHeight() / 100f;
		
		// Row-major layout: with 10 columns, index 23 gives x = 3 and y = 2.
		int x = iIndex % cols;
		
		int y = iIndex / cols;
		
		//0.01f无意义 否则不显示物体
		transform.localScale = new Vector3( width,0.01f, height);
		
		// Adding half a cell puts the cube at the cell's centre rather than at its corner.
		transform.position = new Vector3( width * 0.5f + width*x , 0.0f ,  height*0.5f +height*y );
	}
}
