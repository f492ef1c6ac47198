/*
 * Plays a 55-frame flipbook loaded from Resources Hero/Hero (0) to (54), and picks each frame from
 * elapsed time times framesPerSecond.
 */
using UnityEngine;

public class textureMove : MonoBehaviour {

	public Texture2D[] frames;
	public float framesPerSecond = 10f;
	public float time;
	private float index;
	
	public static bool OnStart;
	
	// Use this for initialization
	void Start () {
	
		frames = new Texture2D[55];
		
		for(int i = 0; i < 55; i++)
		{
			frames[i] = (Texture2D)Resources.Load("Hero/Hero ("+i+")");
		}
		
		OnStart = false;
		time = 0 ;
		index = 0;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		time = time + Time.deltaTime;
		index = time * framesPerSecond;
		// At 10 fps, 6.3 seconds gives 63, which wraps to frame 8.
		index = index % frames.Length;
		
		GetComponent<Renderer>().material.mainTexture = frames[(int)index];
		
	}
	
}
