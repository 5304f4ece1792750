/*
 * Runs the small scene scripts and reads their state after counted frames. The first test feeds
 * three hand-made 4-vertex quads to the spacing script's ModifyMesh. It then checks that each
 * vertex moved right by the spacing times its character index. The second test places the
 * spinning, scrolling, bobbing, fading, flying and toggling objects together. It reads their
 * transforms, material offset, alpha and culling mask after one frame, ten more, and 5.2 seconds.
 * It ends by checking that Shuffle only reorders a list.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The small movers and effects, and the letter spacing of a text's mesh.
public class MoverTests : SceneTest
{
    [Fact]
    public void ModifyMeshShiftsEachCharacterBySpacingTimesIndex()
    {
        SpaceBetweenWordsScript spacing = Add<SpaceBetweenWordsScript>("Title");
        spacing._textSpacing = 2;
        // One frame lets the component run in the scene before ModifyMesh is called directly.
        EngineLoop.Frame();
        VertexHelper vh = new VertexHelper();
        // Character c gets x at c*10 or c*10+1 and y 0 or 1, so vertex c*4+k belongs to character
        // c.
        for (int c = 0; c < 3; c++)
            vh.AddUIVertexQuad(Enumerable.Range(0, 4).Select(k => new UIVertex { position = new Vector3(c * 10 + k % 2, k / 2, 0) }).ToArray());

        spacing.ModifyMesh(vh);

        for (int c = 0; c < 3; c++)
            for (int k = 0; k < 4; k++)
            {
                UIVertex v = new UIVertex();
                vh.PopulateUIVertex(ref v, c * 4 + k);
                // With spacing 2, character 2's first vertex goes from 20 to 24, and all four of
                // its vertices shift by the same 4.
                Assert.Equal(c * 10 + k % 2 + 2 * c, v.position.x, 3);
            }
    }

    [Fact]
    public void MoversSpinScrollSwingAndToggleAsWritten()
    {
        RotationCtrlScript ctrl = Add<RotationCtrlScript>("Wheel");
        Host.Set(Add<RotationScript>("Fan"), "speed", 3f);
        UVAnimator uv = Add<UVAnimator>("Water");
        uv.gameObject.AddComponent<SpriteRenderer>();
        uv.USpeed = 0.6f;
        PlatformMove platform = Add<PlatformMove>("Platform");
        platform.transform.position = new Vector3(-14, 2, 0);
        ShipMover ship = Add<ShipMover>("Ship");
        ship.transform.position = new Vector3(5, 1, 0);
        Rigidbody2D wood = Add<Rigidbody2D>("WoodPiece");
        wood.gameObject.AddComponent<WoodPiecesFlyScript>();
        wood.gravityScale = 0;
        Camera uiCamera = Add<Camera>("UICamera");
        uiCamera.cullingMask = 32;
        uiCamera.gameObject.AddComponent<UICameraTest>();
        NightAndDayMaskAnimator mask = Add<NightAndDayMaskAnimator>("Mask");
        mask.speed = 1;
        mask.maxScale = 2;
        DungeonCharacterAnimator walker = Add<DungeonCharacterAnimator>("Walker");
        SpriteRenderer glow = Add<SpriteRenderer>("Glow");
        AlphaXToYScript alpha = glow.gameObject.AddComponent<AlphaXToYScript>();
        Host.Set(alpha, "startX", 0.2f);
        Host.Set(alpha, "endY", 0.9f);

        EngineLoop.Frame();
        // After one frame the glow's alpha has started rising from 0.2 toward 0.9 but is not past
        // 0.5.
        Assert.InRange(glow.color.a, 0.2f, 0.5f);
        ctrl.SetRotation(2, 1);
        // The wood piece is launched within these ranges, and its x scale is set against its
        // horizontal direction, -1 when moving right.
        Assert.InRange(wood.velocity.x, -10, 9);
        Assert.InRange(wood.velocity.y, 5, 14);
        Assert.Equal(wood.velocity.x > 0 ? -1 : 1, wood.transform.localScale.x);
        EngineLoop.Frames(10);
        // Eleven frames of 1/60 s have run since the setup. The fan at speed 3 has turned 3 × 11 =
        // 33 degrees, and the offset is 0.6 × 11/60 wrapped into 0 to 1.
        Assert.Equal(340, ctrl.transform.eulerAngles.z, 2);
        Assert.Equal(33, GameObject.Find("Fan").transform.eulerAngles.z, 2);
        Assert.Equal(0.6f * 11 / 60 % 1, uv.GetComponent<Renderer>().material.mainTextureOffset.x, 3);

        // Changing the second argument from 1 to 2 moves the wheel 2 degrees in one frame, from
        // 340 to 342.
        ctrl.SetRotation(2, 2);
        EngineLoop.Frame();
        Assert.Equal(342, ctrl.transform.eulerAngles.z, 2);

        // After 5.2 s the platform, which started at -14, is at -16. The ship keeps x 5 and bobs
        // around y 1 by 0.2 at rate 2. The mask scale is (sin(t - π/2) + 1) × 0.5 × maxScale,
        // which is 0 at t 0 and 2 at t π.
        Seconds(5.2f);
        Assert.Equal(-16, platform.transform.position.x, 2);
        Assert.Equal(1 + Mathf.Sin(Time.time * 2) * 0.2f, ship.transform.position.y, 3);
        Assert.Equal(5, ship.transform.position.x);
        Assert.Equal((Mathf.Sin(Time.time - Mathf.PI / 2) + 1) * 0.5f * 2, mask.transform.localScale.x, 3);
        Assert.InRange(walker.transform.position.x, -3, 3);
        Assert.Equal(0.9f, glow.color.a, 3);
        Assert.Equal(0.5f, Mathf.Abs(walker.transform.localScale.x));

        // Alpha8 toggles the UI camera's culling mask between 0 and its starting 32.
        Tap(KeyCode.Alpha8);
        Assert.Equal(0, uiCamera.cullingMask);
        Tap(KeyCode.Alpha8);
        Assert.Equal(32, uiCamera.cullingMask);

        // Sorting the shuffled list must give 0 to 19 again, so no card is lost or repeated.
        List<int> cards = Enumerable.Range(0, 20).ToList();
        cards.Shuffle();
        Assert.Equal(Enumerable.Range(0, 20), cards.OrderBy(c => c));
    }
}
