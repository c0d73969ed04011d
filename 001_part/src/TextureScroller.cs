/*
 * Plays a countX by countY sprite sheet on the renderer's main texture. Start shrinks the texture
 * scale to a single tile. Each Update then picks a frame from elapsed time and shifts the texture
 * offset onto that tile.
 */
using System;
using UnityEngine;

[Serializable]
public class TextureScroller : MonoBehaviour {
    public float scrollSpeed;
    public int countX, countY;
    Vector2 singleTexSize;
    float offsetX, offsetY;

    public TextureScroller() {
        scrollSpeed = 5;
        countX = 4;
        countY = 4;
    }

    public virtual void Start() {
        singleTexSize = new Vector2(1f / countX, 1f / countY);
        this.renderer.material.mainTextureScale = singleTexSize;
    }

    public virtual void Update() {
        // Frames advance scrollSpeed times per second, so with scrollSpeed 5 and time 1.3, the
        // frame is 6.
        float frame = Mathf.Floor(Time.time * scrollSpeed);
        offsetX = frame / countX;
        // The frame index gives column frame % countX and row frame / countX, rising downward; with
        // countX 4 and frame 6, offsetX 1.5, offsetY -0.25.
        offsetY = -(frame - frame % countX) / countY / countX;

        // Wrapping brings the offset back toward the 0 to 1 range, so an offsetX of 1.5 becomes
        // 0.5.
        if (offsetX > 1f)
            offsetX -= Mathf.Floor(offsetX);
        else if (offsetX < 0)
            offsetX = offsetX - Mathf.Floor(offsetX) + 1f;

        if (offsetY > 1f)
            offsetY -= Mathf.Floor(offsetY);
        else if (offsetY < 0)
            offsetY = offsetY - Mathf.Floor(offsetY) + 1f;

        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(offsetX, offsetY));
    }

    public virtual void Main() {
    }
}
