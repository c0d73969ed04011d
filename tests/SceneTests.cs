/*
 * Drives SM_rotateThis and TextureScroller by hand, setting the static Time fields and calling
 * Start and Update directly. It then checks the resulting angles and material values.
 */
using UnityEngine;
using Xunit;

// Time and Application are statics that several tests set, so tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests
{
    [Fact]
    public void RotateThisTurnsItsObjectBySpeedTimesFrameTime()
    {
        var cube = new GameObject("Cube");
        var rotate = cube.AddComponent<SM_rotateThis>();
        rotate.rotationSpeedZ = -40;
        Time.deltaTime = 0.25f;

        // Two updates of 0.25 s with Z speed -40 give -20 on Z. The expected 90 on X means 2 ×
        // 0.25 × 180, so the X speed left unset here is 180 per second.
        rotate.Update();
        rotate.Update();

        Vector3 angles = cube.transform.eulerAngles;
        Assert.Equal((90f, 0f, -20f), (angles.x, angles.y, angles.z));
    }

    [Fact]
    public void TextureScrollerShowsOneCellAndMovesToTheFramesCell()
    {
        var quad = new GameObject("Quad");
        Material material = quad.AddComponent<Renderer>().material;
        var scroller = quad.AddComponent<TextureScroller>();

        scroller.Start();
        // Frame floor(1.25 * 5) = 6 of the 4 by 4 sheet: column 2, row 1.
        Time.time = 1.25f;
        scroller.Update();

        Assert.Equal((0.25f, 0.25f), (material.mainTextureScale.x, material.mainTextureScale.y));
        Vector2 offset = material.GetTextureOffset("_MainTex");
        Assert.Equal(0.5f, offset.x);
        // Only the fractional part of y is compared, so any whole-number shift in y still passes.
        Assert.Equal(0.75f, offset.y % 1f);
    }
}
