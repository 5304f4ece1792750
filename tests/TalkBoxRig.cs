/*
 * Builds a talk box in code for tests. Ui makes each named UI object with a RectTransform and a
 * graphic. Build nests those objects under TalkBoxGroup, adds TalkBoxGroupScript, and passes each
 * of its fields to Host.Set by name. Line reads back the text the box types.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>The talk box as its scene holds it: the children its Start looks up, 28 portraits, 7 effect images.</summary>
public static class TalkBoxRig
{
    static GameObject Ui(string name, Transform parent, System.Type graphic = null)
    {
        // The graphic defaults to Image, so a call passes a type only when it needs a Text.
        GameObject go = new GameObject(name, typeof(RectTransform), graphic ?? typeof(Image));
        // Passing false keeps the new object's local layout rather than its world position when it
        // is parented.
        go.transform.SetParent(parent, false);
        return go;
    }

    public static TalkBoxGroupScript Build(Rigidbody2D nellBody, params GameObject[] targets)
    {
        GameObject g = Ui("TalkBoxGroup", null);
        // Gives the root a height of 120 and a width of 0.
        g.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 120);
        GameObject talk = Ui("TalkBox", g.transform);
        GameObject faceGroup = Ui("NellFaceGroup", talk.transform);
        Ui("Image (2)", talk.transform);
        // Line finds this child by the path TalkBox/Text, so renaming it or TalkBox breaks Line.
        Ui("Text", talk.transform, typeof(Text));
        Ui("TextNoImage", talk.transform, typeof(Text));
        GameObject[] faces = new GameObject[28];
        // All 28 faces and 7 bangs sit under NellFaceGroup, so their array index and name suffix
        // match.
        for (int i = 0; i < faces.Length; i++) faces[i] = Ui("Face" + i, faceGroup.transform);
        GameObject[] bangs = new GameObject[7];
        for (int i = 0; i < bangs.Length; i++) bangs[i] = Ui("Bang" + i, faceGroup.transform);
        TalkBoxGroupScript box = g.AddComponent<TalkBoxGroupScript>();
        // UIGroup is created at the scene root, outside the box's own hierarchy.
        Host.Set(box, "UIGroup", Ui("UIGroup", null));
        Host.Set(box, "nellRigidbody2D", nellBody);
        Host.Set(box, "readButton", Ui("ReadButton", talk.transform));
        Host.Set(box, "nellImage", faces);
        Host.Set(box, "bangImage", bangs);
        // Both entries of this array are left null.
        Host.Set(box, "textGroup", new Text[2]);
        Host.Set(box, "targetObj", targets);
        return box;
    }

    /// <summary>The line the box types.</summary>
    public static Text Line(TalkBoxGroupScript box) => box.transform.Find("TalkBox/Text").GetComponent<Text>();
}
