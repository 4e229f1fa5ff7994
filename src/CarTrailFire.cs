/*
 * Shifts the shared material's texture offset every 0.05 seconds while enabled, cycling through
 * four positions to animate it.
 */
using UnityEngine;

public class CarTrailFire : MonoBehaviour
{
    public Material animMaterial;//贴图
    private int index = 0;
    public GameObject[] PartFire;

    //更改贴图动画
    void OnEnable()
    {
        this.InvokeRepeating("TextureAnimation", 0.0f, 0.05f);
    }
    void OnDisable()
    {
        CancelInvoke();
    }
    /// <summary>
    /// 播放火花
    /// </summary>
    void PlayAnimation()
    {
        for (int i = 0; i < PartFire.Length; i++)
        {
            PartFire[i].animation.Play();
        }
    }


    // 贴图更改动画(对贴图uv的修改实现动画)
    void TextureAnimation()
    {

        // Index 0 to 3 gives offsets (0,0), (0.5,0.5), (1,0), (1.5,0.5); the y value follows
        // index's lowest bit.
        animMaterial.mainTextureOffset = new Vector2(0.5f  * index, 0.5f *(index & 1));
        if (++index > 3)
        {
            index = 0;
        }

    }
}
