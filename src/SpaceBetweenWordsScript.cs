/*
 * Widens letter spacing in a UI text mesh by moving each character's vertices right by
 * _textSpacing times the character's index, so the gap builds up along the line. The triangle
 * stream is edited and then written back into the quad vertices.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SpaceBetweenWordsScript : BaseMeshEffect
{
    public float _textSpacing = 1f;    //可在編輯器裡面進行編輯
    public override void ModifyMesh(VertexHelper vh)     //VertexHelper是UGUI渲染中的頂點數據
    {
        if (!IsActive() || vh.currentVertCount == 0)   //判斷text組件是否active或者含有頂點數據
            return;

        List<UIVertex> vertexList = new List<UIVertex>();          //創建一個UIVertex序列，UIVertex是頂點數據類型
        vh.GetUIVertexStream(vertexList);      //將text組建中的頂點數據放入vertexList裡面，等待修改
        int count = vh.currentIndexCount;     //記住頂點個數

        for (int i = 6; i < count; i++)         //從第二個文字開始遍歷頂點數據（六個頂點爲一個文字，以此類推）
        {
            UIVertex a = vertexList[i];        //重新賦值，因爲結構體不能直接進行修改，引用類型可直接修改
            a.position += new Vector3(_textSpacing * (i / 6), 0, 0);    //每個頂點都加上一點這樣可以達到放大效果，這裡我乘以一個（i/6）
            vertexList[i] = a;          //賦值
            if (i % 6 <= 2)
            {
                // Each character has six stream vertices but four quad vertices; stream slots 0-2
                // map to quad 0-2 and slot 4 maps to quad 3. For example, stream index 10
                // (character 1, slot 4) writes quad vertex 1*4+4-1 = 7.
                vh.SetUIVertex(a, i / 6 * 4 + (i % 6));
            }
            //進行判斷判斷哪個頂點相互連接構成三角形
            if (i % 6 == 4)
            {
                vh.SetUIVertex(a, i / 6 * 4 + (i % 6) - 1);
            }
        }
    }
}
