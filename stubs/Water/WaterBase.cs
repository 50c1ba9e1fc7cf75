// Stand-in for Unity's water effect (a renderer, not rebuilt): the water base that a water tile
// hands itself and the rendering camera to. It prints what it was handed.
using UnityEngine;

public class WaterBase : MonoBehaviour {

	public virtual void WaterTileBeingRendered(Transform tr, Camera currentCam)
	{
		print("WaterBase: " + tr.name + " rendered by " + currentCam.name);
	}
}
