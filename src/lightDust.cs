/*
 * Drifting dust sprite that picks a random velocity, fade speed and scale, fades in while its
 * timer is below 3, fades out, then starts over. The first pass also randomizes position and
 * starting alpha.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using UnityEngine.UI;
using GAF;
using GAF.Assets;
using GAF.Core;

public class lightDust : MonoBehaviour
{

	//vars
	private int resetGo = 3;
	private float speedX;
	private float speedY;
	private float speedT;
	private float timer;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
		if(resetGo >= 2){
			// Integer Random.Range excludes its maximum, so speeds fall in -10..9 and speedT in
			// 1..9; Round changes nothing.
			speedX = Mathf.Round(Random.Range(-10,10));
			speedY = Mathf.Round(Random.Range(-10,10));
			speedT = Mathf.Round(Random.Range(1,10));
			transform.localScale = new Vector3(Random.Range(100,500),Random.Range(100,500),1);
			timer = 0;
			if(resetGo == 3){
				transform.localPosition = new Vector3(Random.Range(-640,640),Random.Range(-360,360),0);
				GetComponent<SpriteRenderer>().color = new Color32(255,255,255,(byte)Random.Range(0,255));
			}else{
				GetComponent<SpriteRenderer>().color = new Color32(255,255,255,0);
			}
			resetGo = 1;
		}
		// For example, speedX 10 moves 1 unit per frame at 60 fps, which is 60 units per second.
		transform.localPosition += new Vector3((speedX * 0.1f) * 60 * Time.deltaTime, (speedY * 0.1f) * 60 * Time.deltaTime, 0);
		// The fade-in lasts 3/speedT seconds, so speedT 3 gives one second.
		timer += 1 * Time.deltaTime * speedT;
		if(timer < 3){
			if(GetComponent<SpriteRenderer>().color.a < 1){
				// The added Color32 converts to an alpha step of 1/255 per frame, so fade speed
				// depends on the frame rate.
				GetComponent<SpriteRenderer>().color += new Color32(0,0,0,1);
			}
		}else{
			if(GetComponent<SpriteRenderer>().color.a > 0){
				GetComponent<SpriteRenderer>().color -= new Color32(0,0,0,1);
			}else{
				resetGo = 2;
			}
		}
    }
}
