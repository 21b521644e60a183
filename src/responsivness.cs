/*
 * Each frame, moves or scales a UI element relative to its starting transform, using shared
 * offsets and a scale read from progAll._instance. Start records the starting local x, y and y
 * scale. Update rebuilds the position and scale from those stored values rather than from the
 * current transform, so the offsets never build up from frame to frame. The inspector flags choose
 * which adjustment applies.
 */
using UnityEngine;
using UnityEngine.UI;

public class responsivness : MonoBehaviour
{
    public bool cornerLU;
    public bool cornerRU;
    public bool cornerLD;
    public bool cornerRD;
    public bool borderU;
    public bool borderR;
    public bool borderD;
    public bool borderL;
    public bool bgScale;
    public int customFx = 0;
    private float sx;
    private float sy;
    private float startScale;

    /// <summary>
    /// Only the y scale is stored, and bgScale later applies it to both x and y.
    /// </summary>
    void Start()
    {
        this.sx = base.gameObject.transform.localPosition.x;
        this.sy = base.gameObject.transform.localPosition.y;
		this.startScale = base.gameObject.transform.localScale.y;
    }

    /// <summary>
    /// Each enabled flag overwrites localPosition in turn, so when several are set the last one
    /// tested wins, and z is set to 0 every time. Example: with sx 100 and resAdjustX 20, cornerRU
    /// gives x 120 and cornerLU gives x 80.
    /// </summary>
    void Update()
    {
        if (this.cornerLU) {
            base.gameObject.transform.localPosition = new Vector3(this.sx - progAll._instance.resAdjustX, this.sy + progAll._instance.resAdjustY, 0f);
        }
        if (this.cornerRU) {
            base.gameObject.transform.localPosition = new Vector3(this.sx + progAll._instance.resAdjustX, this.sy + progAll._instance.resAdjustY, 0f);
        }
        if (this.cornerLD) {
            base.gameObject.transform.localPosition = new Vector3(this.sx - progAll._instance.resAdjustX, this.sy - progAll._instance.resAdjustY, 0f);
        }
        if (this.cornerRD) {
            base.gameObject.transform.localPosition = new Vector3(this.sx + progAll._instance.resAdjustX, this.sy - progAll._instance.resAdjustY, 0f);
        }
        if (this.borderU) {
            base.gameObject.transform.localPosition = new Vector3(this.sx, this.sy + progAll._instance.resAdjustY, 0f);
        }
        if (this.borderR) {
            base.gameObject.transform.localPosition = new Vector3(this.sx + progAll._instance.resAdjustX, this.sy, 0f);
        }
        if (this.borderD) {
            base.gameObject.transform.localPosition = new Vector3(this.sx, this.sy - progAll._instance.resAdjustY, 0f);
        }
        if (this.borderL) {
            base.gameObject.transform.localPosition = new Vector3(this.sx - progAll._instance.resAdjustX, this.sy, 0f);
        }
        if (this.bgScale) {
            base.gameObject.transform.localScale = new Vector3(this.startScale * progAll._instance.resScale, this.startScale * progAll._instance.resScale, 1f);
        }
        // customFx 1 is tested last, so it overrides any corner or border flag. With sx 100,
        // zoomed 1.5 and cntSx 10, the element is placed at x 160.
        if ((this.customFx != 0) && (this.customFx == 1)) {
            base.gameObject.transform.localPosition = new Vector3(((this.sx * progAll._instance.zoomed) + progAll._instance.cntSx), ((this.sy * progAll._instance.zoomed) + progAll._instance.cntSy), 0f);
        }
    }
}
