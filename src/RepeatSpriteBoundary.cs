/*
 * On wake, a template carrying the same sprite is cloned into a grid of child objects one unscaled
 * tile apart, covering the object's scaled area, and the stretched original renderer is then
 * hidden.
 */
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class RepeatSpriteBoundary : MonoBehaviour {
	private SpriteRenderer sprite;
	
	void Awake () {
		sprite = this.GetComponent<SpriteRenderer>();
		Vector2 spriteSize = new Vector2(sprite.bounds.size.x / transform.localScale.x, sprite.bounds.size.y / transform.localScale.y);
		GameObject imageClone = new GameObject();
		SpriteRenderer renderer = imageClone.AddComponent<SpriteRenderer>();
		imageClone.transform.position = transform.position;
		renderer.sprite = sprite.sprite;
		int row = 0;
		// Tiles step left and down from the pivot; for example, bounds of 6x4 at scale 3x2 give
		// 2x2 tiles, so columns 0 to 2 and rows 0 to 1.
		for (int height = (int)Mathf.Round(sprite.bounds.size.y); row * spriteSize.y < height; row += 1) {
			int column = 0;
			for (int width = (int)Mathf.Round(sprite.bounds.size.x); column * spriteSize.x < width; column += 1) {
				GameObject clone = Instantiate(imageClone);
				clone.transform.position = transform.position - new Vector3(spriteSize.x * column, spriteSize.y * row, 0);
				clone.transform.parent = transform;
			}
		}
		imageClone.transform.parent = transform;
		sprite.enabled = false;
	}
}
