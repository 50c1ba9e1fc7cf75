/*
 * Links a water tile to the PlanarReflection and WaterBase of its parent, or of its own object
 * when it has no parent. Each time Unity renders the tile, it passes the tile and the drawing
 * camera to both, in edit mode as well as play mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class WaterTile : MonoBehaviour {

	public PlanarReflection reflection;
	public WaterBase waterBase;

	void Start () {
		AcquireComponents();
	}

	/// <summary>
	/// Keeps any reference already set in the Inspector and looks up only the empty ones.
	/// </summary>
	void AcquireComponents() { 
		if( !reflection ) {
			if( transform.parent ) {
				reflection = transform.parent.GetComponent<PlanarReflection>();
			}
			else
				reflection = transform.GetComponent<PlanarReflection>();
		}
		if( !waterBase ) {
			if( transform.parent ) {
				waterBase = transform.parent.GetComponent<WaterBase>();
			}
			else
				waterBase = transform.GetComponent<WaterBase>();
		}
	}

	public void OnWillRenderObject() {
		if( reflection )
			reflection.WaterTileBeingRendered( transform, Camera.current );
		if( waterBase )
		  waterBase.WaterTileBeingRendered( transform, Camera.current );
	}

}
