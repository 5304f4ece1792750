/*
 * Assembles a whole character hierarchy in code. Ground makes a floor box on GroundLayer. Build
 * creates the root body with three colliders, then adds the sprite, nude and paper-doll animators,
 * trigger zones, sounds, item buttons, thrown-item prefabs, and the fade and game-over objects.
 * Each piece is wired into Nell_Script either through a public field or by field name through
 * Host.Set. Child and Zone are the shared creation steps, Layer builds each doll layer, and First
 * picks the one animator per layer that the script holds directly. Ground's layer and Build's
 * groundLayer mask both come from GroundLayer, so the two always agree.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A working Nell as her stage scene joins her, for any test: body, colliders, hurt zone with its
/// IsLifeCheck, attack zones, outfit animators (two groups of two dolls a layer), item buttons with
/// their J/X scripts, thrown-item prefabs, fade and game-over text. Stand her on NellRig.Ground.
/// </summary>
public static class NellRig
{
    /// <summary>
    /// Ground boxes are put on this layer index, and Build turns it into the mask 1 &lt;&lt; 8 =
    /// 256 for groundLayer, so changing it moves both together.
    /// </summary>
    public const int GroundLayer = 8;
    /// <summary>
    /// Build copies this into jumpHight, so a test can read the same constant instead of the field.
    /// </summary>
    public const float JumpSpeed = 15f;

    /// <summary>A static box on the ground layer; its top is at y + height / 2.</summary>
    public static GameObject Ground(float x, float y, float width, float height = 1)
    {
        GameObject g = new GameObject("Ground");
        g.layer = GroundLayer;
        g.transform.position = new Vector3(x, y, 0);
        // The size is centred on the pivot, so a ground at y -18.885 with height 1 has its top at
        // -18.385.
        g.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        return g;
    }

    static GameObject Child(string name, Transform parent, Vector3 at, params Type[] components)
    {
        GameObject go = new GameObject(name, components);
        // Passing false keeps local values, so the localPosition set next is an offset from the
        // parent, not a world point.
        go.transform.SetParent(parent, false);
        go.transform.localPosition = at;
        return go;
    }

    /// <summary>
    /// Makes a trigger box child. With active false it is created inactive, which is how the cube
    /// and attack zones below start.
    /// </summary>
    static BoxCollider2D Zone(string name, Transform parent, Vector3 at, Vector2 size, bool active = true)
    {
        BoxCollider2D c = Child(name, parent, at, typeof(BoxCollider2D)).GetComponent<BoxCollider2D>();
        c.isTrigger = true;
        c.size = size;
        // Trigger and size are set before deactivation, so an inactive zone already has its shape
        // when something enables it.
        c.gameObject.SetActive(active);
        return c;
    }

    /// <summary>One layer of the paper doll: two groups of two dolls, each with its Animator.</summary>
    static GameObject[] Layer(string name, Transform parent)
    {
        GameObject[] groups = new GameObject[2];
        for (int g = 0; g < 2; g++)
        {
            groups[g] = Child(name + g, parent, Vector3.zero, typeof(PaperObjectScript));
            GameObject[] dolls = new GameObject[2];
            // Dolls are named after their layer, group and index, so the second doll of group 0 of
            // Clothes is Clothes0_1. The pair becomes the group's paperDoll array.
            for (int n = 0; n < 2; n++) dolls[n] = Child(name + g + "_" + n, groups[g].transform, Vector3.zero, typeof(Animator));
            groups[g].GetComponent<PaperObjectScript>().paperDoll = dolls;
        }
        return groups;
    }

    /// <summary>
    /// The animator handed to the script for a layer is always group 0, doll 0. The other three
    /// dolls of a layer are reachable only through the PaperDollScript groups.
    /// </summary>
    static Animator First(GameObject[] groups) => groups[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();

    /// <summary>Nell at position: her feet (1.45 below the pivot) are what her ground rays test.</summary>
    public static Nell_Script Build(Vector3 position)
    {
        GameObject nell = new GameObject("Nell", typeof(Rigidbody2D));
        nell.layer = 9;
        nell.transform.position = position;
        // The root carries the only Rigidbody2D, and frozen rotation keeps the stacked colliders
        // upright.
        nell.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        Nell_Script s = nell.AddComponent<Nell_Script>();
        s.jumpHight = JumpSpeed;
        // The box is 0.9 by 2, centred 0.45 below the pivot, so it spans -1.45 to 0.55. The circle
        // of radius 0.45 at -1 also bottoms out at -1.45. The second box covers 0 to 1.
        s.boxCollider2D = nell.AddComponent<BoxCollider2D>();
        s.boxCollider2D.size = new Vector2(0.9f, 2f);
        s.boxCollider2D.offset = new Vector2(0, -0.45f);
        s.circleCollider2D = nell.AddComponent<CircleCollider2D>();
        s.circleCollider2D.radius = 0.45f;
        s.circleCollider2D.offset = new Vector2(0, -1f);
        s.boxCollider2D2 = nell.AddComponent<BoxCollider2D>();
        s.boxCollider2D2.size = new Vector2(0.9f, 1f);
        s.boxCollider2D2.offset = new Vector2(0, 0.5f);

        // This object holds both the renderer and the main Animator, and the nude animator, paper
        // doll and pan animation hang under it so they follow its transform.
        GameObject sprite = Child("NellSprite", nell.transform, Vector3.zero, typeof(SpriteRenderer), typeof(Animator));
        s.anim = sprite.GetComponent<Animator>();
        Host.Set(s, "originalNell", sprite.GetComponent<SpriteRenderer>());
        s.nellNude = Child("NellNude", sprite.transform, Vector3.zero, typeof(Animator)).GetComponent<Animator>();
        PaperDollScript doll = Child("PaperDoll", sprite.transform, Vector3.zero, typeof(PaperDollScript)).GetComponent<PaperDollScript>();
        Transform d = doll.transform;
        doll.clothesGroup = Layer("Clothes", d);
        doll.faceShapeGroup = Layer("Face", d);
        doll.hatGroup = Layer("Hat", d);
        doll.pendantsGroup = Layer("Pendants", d);
        doll.faceOrnamentGroup = Layer("FaceOrnament", d);
        doll.capeGroup = Layer("Cape", d);
        doll.capeGroupAhead = Layer("CapeAhead", d);
        doll.trousersGroup = Layer("Trousers", d);
        doll.shoesGroup = Layer("Shoes", d);
        // The doll goes into private fields by name, and isUsePaperDoll is switched on next to it,
        // while the per-layer animators below go into public fields.
        Host.Set(s, "paperDollScript", doll);
        Host.Set(s, "isUsePaperDoll", true);
        s.nellClotherAnimator = First(doll.clothesGroup);
        s.nellFaceAnimator = First(doll.faceShapeGroup);
        s.nellHatAnimator = First(doll.hatGroup);
        s.nellPendantsAnimator = First(doll.pendantsGroup);
        s.nellFaceOrnamentAnimator = First(doll.faceOrnamentGroup);
        s.nellCapeAnimator = First(doll.capeGroup);
        s.nellCapeAhadAnimator = First(doll.capeGroupAhead);
        s.nellTrousersAnimator = First(doll.trousersGroup);
        s.nellShoesAnimator = First(doll.shoesGroup);

        s.groundLayer = 1 << GroundLayer;
        // The hurt zone is a 0.95 by 1 trigger at the pivot and also carries the IsLifeCheck the
        // script keeps in lifeCheck.
        s.hurtArea = Zone("PlayerHurtZone", nell.transform, Vector3.zero, new Vector2(0.95f, 1f));
        s.lifeCheck = s.hurtArea.gameObject.AddComponent<IsLifeCheck>();
        // This trigger starts inactive 1.1 above the pivot, just over the top collider edge at 1,
        // and cubeBroker refers to the same object.
        s.cubeBroken = Zone("CubeBroken", nell.transform, new Vector3(0, 1.1f, 0), new Vector2(0.5f, 0.2f), false);
        s.cubeBroker = s.cubeBroken.gameObject;
        // Element 0 is a thin inactive trigger at -1.45, the feet line. Element 1 is a bare marker
        // at the pivot with no collider.
        s.attackZone = new[] { Zone("NellAttackZone", nell.transform, new Vector3(0, -1.45f, 0), new Vector2(0.8f, 0.2f), false).gameObject,
            Child("NellStandZone", nell.transform, Vector3.zero) };
        GameObject pan = Child("PanAttackAnim", sprite.transform, new Vector3(-0.8f, 0, 0), typeof(Animator));
        pan.SetActive(false);
        Host.Set(s, "panAttackAnim", pan);
        // The pan hit area is a 1 by 1 trigger 1 left of the pivot and starts inactive. It reuses
        // the name NellAttackZone, so a lookup by that name can return either zone.
        Host.Set(s, "panAttackArea", Zone("NellAttackZone", nell.transform, new Vector3(-1f, 0, 0), new Vector2(1f, 1f), false).gameObject);

        // The jump sound goes through Host.MakePrefab, while the other three sounds are plain
        // children of the root.
        s.jumpSound = Host.MakePrefab(new GameObject("JumpSound", typeof(AudioSource)));
        s.missSound = Child("MissSound", nell.transform, Vector3.zero, typeof(AudioSource));
        s.itemGetSound = Child("ItemGetSound", nell.transform, Vector3.zero, typeof(AudioSource)).GetComponent<AudioSource>();
        s.hurtAudioEffect = Child("HurtSound", nell.transform, Vector3.zero, typeof(AudioSource)).GetComponent<AudioSource>();

        string[] items = { "Apple", "Cheese", "Pan", "Uno" };
        s.itemButton = new GameObject[4];
        // Four buttons in the order Apple, Cheese, Pan, Uno. Each gets its item name in
        // buttonName, and all start hidden.
        for (int i = 0; i < 4; i++)
        {
            s.itemButton[i] = new GameObject(items[i] + "Button", typeof(RectTransform), typeof(Image));
            Host.Set(s.itemButton[i].AddComponent<KeyButtonActionScript>(), "buttonName", items[i]);
            s.itemButton[i].SetActive(false);
        }
        s.itemGameObjects = new GameObject[3];
        // Only three thrown items exist, Apple, Cheese and Uno, so indices stop matching
        // itemButton from Pan on: button 2 is Pan, item 2 is Uno.
        for (int i = 0; i < 3; i++)
        {
            GameObject thrown = new GameObject("Item_" + new[] { "Apple", "Cheese", "Uno" }[i] + "(Throw)", typeof(Rigidbody2D), typeof(CircleCollider2D));
            // Trigger circles, so thrown items report overlaps rather than collide.
            thrown.GetComponent<CircleCollider2D>().isTrigger = true;
            s.itemGameObjects[i] = Host.MakePrefab(thrown);
        }

        // A single fade object is given both to the character script and to the game-over text.
        FadeInOutScript fade = new GameObject("Fade", typeof(RectTransform), typeof(Image)).AddComponent<FadeInOutScript>();
        Host.Set(s, "fadeInOutScript", fade);
        GameOverTextScript over = new GameObject("GameOverText").AddComponent<GameOverTextScript>();
        GameObject win = new GameObject("GameOverWin");
        win.SetActive(false);
        Host.Set(over, "gameObjectWin", win);
        Host.Set(over, "fadeOtherSetting", new GameObject("SettingGroup"));
        // The game-over text gets two empty objects for otherGameObject, ItemButtons then
        // MoveButtons, plus an inactive win object and a setting group.
        Host.Set(over, "otherGameObject", new[] { new GameObject("ItemButtons"), new GameObject("MoveButtons") });
        Host.Set(over, "fade", fade);
        Host.Set(s, "gameOverTextScript", over);
        return s;
    }
}
