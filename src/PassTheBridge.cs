/*
 * Lifts this object over a bridge and back down once a bridge trigger is touched. A trigger sets
 * passing, then Update runs a wait, a rise, a hold and a descent, each a countdown of its own. At
 * the end it closes the bridge and disables itself, and ResetValues restores the countdowns and
 * picks a start delay from the tile's x position.
 */
using UnityEngine;

public class PassTheBridge : MonoBehaviour {
    public GuarimberoMovement gmscr;
    public bool passing;
    public bool retiring;
    public float delay;
    public float updownTime;
    public float overTime;
    private float upCd;
    private float downCd;
    private float overCd;
    public float overY;
	private float initY;
    private float initDelay;
    public GameObject bridge;

    void Start() {
        initDelay = delay;
        
        initY = this.gameObject.transform.position.y;
        upCd = updownTime;
        downCd = updownTime;
        overCd = overTime;
        // overY is read as an offset from the start height; for example, a start y of 1 and overY
        // of 3 give a target of 4.
        overY += this.gameObject.transform.position.y;
    }

    void Update() {
        if (passing) {
            // A null gmscr means nothing holds the sequence back.
            if(gmscr == null || gmscr.move) {
                bridge.SetActive(true);
                bridge.GetComponent<Bridge>().animator.SetBool("open", true);
                if (delay > 0) {
                    delay -= Time.deltaTime;
                } else if (upCd > 0) {
                    upCd -= Time.deltaTime;
                    Vector3 pos = this.gameObject.transform.position;
                    pos.y = Mathf.Lerp(pos.y, overY, Time.deltaTime / downCd);
                    this.gameObject.transform.position = pos;
                } else if (overCd > 0) {
                    overCd -= Time.deltaTime;
                } else if (downCd > 0) {
                    downCd -= Time.deltaTime;
                    Vector3 pos = this.gameObject.transform.position;
                    // The lerp factor is the frame time over the remaining countdown, so the last
                    // frames close the gap toward initY fully.
                    pos.y = Mathf.Lerp(pos.y, initY, Time.deltaTime / downCd);
                    this.gameObject.transform.position = pos;
                } else {
                    passing = false;
                    bridge.GetComponent<Bridge>().CloseBridge();
                    // Once disabled, OnTriggerEnter2D ignores bridges until something enables the
                    // component again, which ResetValues does not do.
                    this.enabled = false;
                }
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D col) {
        if (this.enabled && col.transform.tag == "Bridge") {
            passing = true;
        }
    }

    public void ResetValues() {
        passing = false;
        upCd = updownTime;
        downCd = updownTime;
        overCd = overTime;
		float tilePos = (Mathf.Round(this.gameObject.GetComponent<Tile>().tile.transform.position.x * 100));
		// The tile x is scaled by 100 and rounded. For example, x = -2.62 gives -262, and with an
		// initDelay of 2 the delay is 2/2*1.4 = 1.4.
		switch ((int)tilePos) {
		case -262: delay = ((initDelay/2)*1.4f); break;
		case -375: delay = 0f; break;
		default:
			delay = initDelay;
			break;
		}
    }
}
