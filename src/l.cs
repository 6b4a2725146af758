using UnityEngine;
 
/// <summary>
/// Steps the main texture through a sprite sheet of TileX by TileY frames.
/// </summary>
public class l : MonoBehaviour {
	// Currently this only works for diffuse textures & single materials.
	// So you can't have one animation for the diffuse texture & one for the bump texture
	public int uvAnimationTileX = 24; //Here you can place the number of columns of your sheet.
	public int uvAnimationTileY = 1; //Here you can place the number of rows of your sheet.
	public float framesPerSecond = 10.0f;     
	
	void  Update (){
		// Calculate index
		int index = (int)(Time.time * framesPerSecond);
		// Wraps the frame count; with 24 by 1 tiles at 10 fps the cycle repeats every 2.4 seconds.
		index = index % (uvAnimationTileX * uvAnimationTileY) ;
		
		// Size of every tile
		Vector2 size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
 
		// split into horizontal and vertical index
		int uIndex = index % uvAnimationTileX;
		// Frames run left to right across a row, then move to the next row down.
		int vIndex = index / uvAnimationTileX;
 
		// build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		Vector2 offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);
 
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale ("_MainTex", size);
	}																			

}
