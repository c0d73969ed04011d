using System;
using UnityEngine;

/// <summary>
/// Plays the host's part: builds a scene as Unity would and runs its frames.
/// </summary>
static class Program
{
    static void Main()
    {
        var cube = new GameObject("Cube");
        var rotate = cube.AddComponent<SM_rotateThis>();
        Material material = cube.AddComponent<Renderer>().material;
        var scroller = cube.AddComponent<TextureScroller>();

        scroller.Start();
        Console.WriteLine("texture scale {0} x {1}", material.mainTextureScale.x, material.mainTextureScale.y);
        Time.deltaTime = 0.1f;
        for (int frame = 1; frame <= 10; frame++)
        {
            Time.time += Time.deltaTime;
            rotate.Update();
            scroller.Update();
            Vector3 angles = cube.transform.eulerAngles;
            Vector2 offset = material.GetTextureOffset("_MainTex");
            Console.WriteLine("frame {0}: time {1:0.0} rotation ({2:0}, {3:0}, {4:0}) offset ({5}, {6})",
                frame, Time.time, angles.x, angles.y, angles.z, offset.x, offset.y);
        }
    }
}
