using UnityEngine;

public class AlphaAnimation : MonoBehaviour {
		public Color color;
		public float FPS=0.2f;
		float offset;
		// Use this for initialization
		void Start () {
				offset = Random.value / FPS;
		}
		
		// Update is called once per frame
		void Update () {
				// Triangle wave over 1/FPS seconds: with FPS 0.2, alpha rises for 2.5 s and falls
				// for 2.5 s. The random offset keeps instances out of step.
				float t = (Time.time + offset) * FPS % 1.0f;
				if (t < 0.5)
						t *= 2;
				else
						t = (1 - t) * 2;
				renderer.materials [1].SetColor ("_TintColor", new Color (color.r, color.g, color.b, t * color.a));
		}
}
